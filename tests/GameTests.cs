/*
 * Plays the game through Program as a player would and checks what it prints: screens, sounds,
 * analytics and ad lines. xUnit makes a new instance for each test, so the constructor sends
 * console output to a fresh writer and reloads the scene, and Load sets Application.isPlaying back
 * to true after the Escape test. Play then returns only what its own actions printed.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One class, so that no two tests share the engine's stand-in at once.
public class GameTests {
	private StringWriter console=new StringWriter();

	public GameTests () {
		Console.SetOut(console);
		Program.Load();
	}
	// What the actions printed, one line an entry.
	private string[] Play (params string[] actions) {
		// Where this call's output starts, so lines from Load and earlier calls are left out.
		int from=console.GetStringBuilder().Length;
		foreach (string action in actions) {
			Program.Do(action);
		}
		// RemoveEmptyEntries drops the empty piece after the final newline.
		return console.ToString().Substring(from).Split('\n', StringSplitOptions.RemoveEmptyEntries);
	}
	private static string[] Sounds (string[] lines) {
		return lines.Where(line => line.StartsWith("plays")).ToArray();
	}

	[Fact]
	public void StartOffersAThrowOfOneDie () {
		string shown=console.ToString();
		Assert.Contains("screen: [Throw !] [1] [sound]\n", shown);
		Assert.Equal(20, Program.floor.dice1.transform.position.y);
		Assert.Equal(-20, Program.floor.dice2.transform.position.y);
		Assert.Contains("analytics: level level0\n", shown);
		Assert.Contains("320x50 at Top\n", shown);
	}
	[Fact]
	public void OneOrTwoDice () {
		// Clicking the "1" caption gives two dice, and the button then offers going back to one.
		Assert.Equal("screen: [Throw !] [2] [sound]", Play("1").Last());
		Assert.Equal(-1, Program.floor.dice1.transform.position.z);
		Assert.Equal(1, Program.floor.dice2.transform.position.z);
		Assert.Equal(20, Program.floor.dice2.transform.position.y);
		Assert.Equal("screen: [Throw !] [1] [sound]", Play("2").Last());
		Assert.Equal(-20, Program.floor.dice2.transform.position.y);
	}
	[Fact]
	public void ThrowOfTwoDiceShowsAndSaysTheirSum () {
		// Do reads the first three angles for dice1 and the next three for dice2; dice1 at 0 0 90
		// is worth 1 in the theory below, so 90 0 0 gives the other 4.
		string[] shown=Play("1", "Throw !", "land 0 0 90 90 0 0");
		Assert.Equal("screen: Point : 5 [Pick Up]", shown.Last());
		Assert.Contains("analytics: event Throw", shown);
		Assert.Equal(new[] { "plays CollisionSound", "plays CollisionSound", "plays PointSound5" }, Sounds(shown));
	}
	[Theory]
	[InlineData("0 0 0", 5)]
	[InlineData("0 0 90", 1)]
	[InlineData("0 0 180", 6)]
	[InlineData("0 0 270", 3)]
	[InlineData("90 0 180", 4)]
	[InlineData("180 0 0", 6)]
	[InlineData("180 0 90", 3)]
	[InlineData("180 0 180", 5)]
	[InlineData("180 0 270", 1)]
	[InlineData("270 0 90", 2)]
	[InlineData("0 0 45", 0)]
	[InlineData("359.7 0 359.8", 5)]
	public void EachRestingOrientationGivesItsPoint (string angles, int point) {
		// A tilt of 45 degrees scores 0, and 359.7 0 359.8 reads as 0 0 0.
		string[] shown=Play("Throw !", "land "+angles);
		Assert.Equal("screen: Point : "+point+" [Pick Up]", shown.Last());
		// Skip(1) passes over the collision sound; a point of 0 plays nothing more.
		Assert.Equal(point==0 ? new string[0] : new[] { "plays PointSound"+point }, Sounds(shown).Skip(1));
	}
	[Fact]
	public void PickUpOffersAnotherThrow () {
		Play("Throw !", "land 0 0 0");
		Assert.Equal("screen: [Throw !] [1] [sound]", Play("Pick Up").Last());
		// Held again, the die spins.
		Assert.NotEqual(Vector3.zero, Program.floor.dice1.transform.rotation.eulerAngles);
		Assert.Contains("plays PointSound1", Play("Throw !", "land 0 0 90"));
	}
	[Fact]
	public void MuteSilencesTheThrow () {
		Assert.Equal("screen: [Throw !] [1] [mute]", Play("sound").Last());
		// Muted, neither the throw nor the pick-up plays a sound.
		Assert.Empty(Sounds(Play("Throw !", "land 0 0 0", "Pick Up")));
		Assert.Equal("screen: [Throw !] [1] [sound]", Play("mute").Last());
		Assert.Equal(new[] { "plays CollisionSound", "plays PointSound5" }, Sounds(Play("Throw !", "land 0 0 0")));
	}
	[Fact]
	public void EscapeEndsPlay () {
		Play("Escape");
		Assert.False(Application.isPlaying);
	}
}
