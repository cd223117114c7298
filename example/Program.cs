// The engine's part, played by Unity in the game: loads the dice scene, runs its frames and passes
// on the player's actions, one a line from standard input.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Program {
	public static Floor floor;
	private static List<GameObject> scene;

	public static void Main () {
		Load();
		string action;
		while (Application.isPlaying&&(action=System.Console.ReadLine())!=null) {
			Do(action);
		}
	}
	public static void Load () {
		Application.isPlaying=true;
		GameObject table=new GameObject("Floor");
		floor=table.AddComponent<Floor>();
		table.AddComponent<Ad>();
		floor.dice1=Die("Dice1");
		floor.dice2=Die("Dice2");
		floor.DiceSkin=new GUISkin();
		floor.TxSound=new Texture2D { name="sound" };
		floor.TxMute=new Texture2D { name="mute" };
		foreach (FieldInfo field in typeof(Floor).GetFields()) {
			if (field.FieldType==typeof(AudioClip)) {
				field.SetValue(floor, new AudioClip { name=field.Name });
			}
		}
		scene=new List<GameObject> { table, floor.dice1.gameObject, floor.dice2.gameObject };
		foreach (GameObject o in scene) {
			o.SendMessage("Start");
		}
		Frame();
		Show();
	}
	private static Dice Die (string name) {
		GameObject die=new GameObject(name);
		die.AddComponent<Rigidbody>();
		return die.AddComponent<Dice>();
	}
	// A button's caption or texture name, Escape, or "land X Y Z [X Y Z]": the dice come to rest.
	public static void Do (string action) {
		string[] words=action.Split(' ');
		if (action=="Escape") {
			Input.pressed=KeyCode.Escape;
		}else if (words[0]=="land") {
			Land(floor.dice1, words, 1);
			if (words.Length>4) {
				Land(floor.dice2, words, 4);
			}
		}else{
			GUI.clicked=action;
		}
		Frame();
		Input.pressed=null;
		GUI.clicked=null;
		Frame();
		Show();
	}
	private static void Land (Dice die, string[] words, int at) {
		die.transform.rotation.eulerAngles=new Vector3(float.Parse(words[at]), float.Parse(words[at+1]), float.Parse(words[at+2]));
		die.GetComponent<Rigidbody>().velocity=Vector3.zero;
		die.gameObject.SendMessage("OnCollisionEnter", new Collision());
		floor.gameObject.SendMessage("OnCollisionEnter", new Collision());
	}
	// Update to every object, then OnGUI twice: the layout and repaint passes.
	private static void Frame () {
		foreach (GameObject o in scene) {
			o.SendMessage("Update");
		}
		for (int pass=0;pass<2;pass++) {
			GUI.drawn.Clear();
			floor.gameObject.SendMessage("OnGUI");
		}
	}
	private static void Show () {
		System.Console.WriteLine("screen: "+string.Join(" ", GUI.drawn));
	}
}
