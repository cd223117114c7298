/*
 * Runs the table and the on-screen controls for a one- or two-die game. OnGUI moves through
 * DicesState: a Throw screen, a wait until every die in use reports state 5, then a score screen
 * with Pick Up. It starts each phase by writing DiceState on the Dice objects. Sound clips play
 * for floor hits and once per throw for the total, and the mute toggle stops both. Start also
 * reports an analytics session and level start.
 */
using UnityEngine;

public class Floor : MonoBehaviour {
	public GUISkin DiceSkin;
	public Dice dice1;
	public Dice dice2;
	public int DiceNo;
	public Texture2D TxSound;
	public Texture2D TxMute;
	public AudioClip CollisionSound;
	public AudioClip PointSound1;
	public AudioClip PointSound2;
	public AudioClip PointSound3;
	public AudioClip PointSound4;
	public AudioClip PointSound5;
	public AudioClip PointSound6;
	public AudioClip PointSound7;
	public AudioClip PointSound8;
	public AudioClip PointSound9;
	public AudioClip PointSound10;
	public AudioClip PointSound11;
	public AudioClip PointSound12;

	private float scrw, scrh;
	private float designw,designh;
	private float dsw,dsh;
	/// <summary>
	/// 0 shows Throw and the toggles, 1 waits for the dice to settle, and 2 shows the score and
	/// Pick Up.
	/// </summary>
	private int DicesState;
	private bool bSound;
	private bool bSay;
	// Use this for initialization
	void Start () {
		scrw=Screen.width;
		scrh=Screen.height;
		designh=800;
		designw=480;
		// Layout is designed for 480x800, and every GUI size is divided by these ratios. For
		// example, on a 960-pixel-wide screen dsw is 0.5, so the 32 font becomes 64 and the
		// 200-wide button becomes 400 wide, centred at x 280.
		dsw=designw/scrw;
		dsh=designh/scrh;
		DicesState=0;
		DiceNo=1;
		bSound=true;
		InitDiceNo(DiceNo);
		Umeng.Analytics.StartWithAppKeyAndChannelId ("YOUR_UMENG_APP_KEY", "google");
		Umeng.GA.StartLevel ("level0");
	}
	/// <summary>
	/// With one die, dice2 is sent to state 0, out of sight below the table. With two dice, both
	/// are held, with z at -1 and 1 so they stay apart.
	/// </summary>
	void InitDiceNo(int no){
		if (no==1){
			dice1.x=0;
			dice1.z=0;
			dice2.x=0;
			dice2.z=0;
			dice1.DiceState=1;
			dice2.DiceState=0;
		}
		else{
			dice1.x=0;
			dice1.z=-1;
			dice2.x=0;
			dice2.z=1;
			dice1.DiceState=1;
			dice2.DiceState=1;
		}
	}
	void OnCollisionEnter(Collision otherObj){
		if(bSound){
			AudioSource.PlayClipAtPoint(CollisionSound,transform.localPosition);
		}

	}
	void Update(){
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Application.Quit();
		}
	}
	void OnGUI() {
		GUI.skin = DiceSkin;
		GUI.skin.button.fontSize=(int)(32/dsw);
		GUI.skin.label.fontSize=(int)(32/dsw);
	switch(DicesState){
		case 0:
		if (GUI.Button(new Rect((Screen.width-200/dsw)/2,Screen.height-51/dsh,200/dsw,50/dsh), "Throw !"))
		{
			// dice1 is always launched, dice2 only in two-dice mode; bSay arms a single
			// announcement of the result.
			dice1.DiceState=2;
				if(DiceNo==2){
					dice2.DiceState=2;
				}
			DicesState=1;
			bSay=true;
				Umeng.Analytics.Event("Throw");
		}
			if(DiceNo==1){
				// The button shows the current die count. Pressing it switches to the other count
				// and places the dice again.
				if (GUI.Button(new Rect(60/dsw,Screen.height-51/dsh,50/dsw,50/dsh), "1"))
				{
					DiceNo=2;InitDiceNo(DiceNo);
				}
			}else{
				if (GUI.Button(new Rect(60/dsw,Screen.height-51/dsh,50/dsw,50/dsh), "2"))
				{
					DiceNo=1;InitDiceNo(DiceNo);
				}
			}
			if (bSound){
				if (GUI.Button(new Rect(370/dsw,Screen.height-51/dsh,50/dsw,50/dsh), TxSound))
				{
					bSound=false;
				}
			}else{
				if (GUI.Button(new Rect(370/dsw,Screen.height-51/dsh,50/dsw,50/dsh), TxMute))
				{
					bSound=true;
				}
			}
		break;
		case 1:
		// Nothing is drawn in this state; it only checks each frame whether the dice in use have
		// reached state 5.
		if (DiceNo==1){
				if (dice1.DiceState==5){
					DicesState=2;
				}
			}
		else{
				if ((dice1.DiceState==5)&&(dice2.DiceState==5)){
					DicesState=2;				
				}
			}
		break;
		case 2:
			if (DiceNo==1){
				GUI.Label(new Rect((Screen.width-250/dsw)/2,(Screen.height-50/dsh)/2,250/dsw,50/dsh), "Point : "+dice1.Point.ToString()); 
				// OnGUI can run several times per frame, so this call repeats. The bSay flag makes
				// sure only one clip plays per throw.
				SayPoint(dice1.Point);
				if (GUI.Button(new Rect((Screen.width-200/dsw)/2,Screen.height-51/dsh,200/dsw,50/dsh), "Pick Up"))
				{
					// In one-die mode only dice1 goes back to the held state; dice2 stays hidden.
					dice1.DiceState=1;
					DicesState=0;
				}
			}else{
				GUI.Label(new Rect((Screen.width-250/dsw)/2,(Screen.height-50/dsh)/2,250/dsw,50/dsh), "Point : "+(dice1.Point+dice2.Point).ToString()); 
				SayPoint(dice1.Point+dice2.Point);
				if (GUI.Button(new Rect((Screen.width-200/dsw)/2,Screen.height-51/dsh,200/dsw,50/dsh), "Pick Up"))
				{
					dice1.DiceState=1;
					dice2.DiceState=1;
					DicesState=0;
				}
			}
		break;
		}//switch
	 }//Gui

	void SayPoint(int point){
		if (bSay) {
			// A total with no clip, such as 0 when a die's angle matched no face, plays nothing.
			switch(point){
	
			case 1:if (bSound){AudioSource.PlayClipAtPoint(PointSound1,Vector3.zero,1);}
			break;
			case 2:if (bSound){AudioSource.PlayClipAtPoint(PointSound2,Vector3.zero,1);}
				break;
			case 3:if (bSound){AudioSource.PlayClipAtPoint(PointSound3,Vector3.zero,1);}
				break;
			case 4:if (bSound){AudioSource.PlayClipAtPoint(PointSound4,Vector3.zero,1);}
				break;
			case 5:if (bSound){AudioSource.PlayClipAtPoint(PointSound5,Vector3.zero,1);}
				break;
			case 6:if (bSound){AudioSource.PlayClipAtPoint(PointSound6,Vector3.zero,1);}
				break;
			case 7:if (bSound){AudioSource.PlayClipAtPoint(PointSound7,Vector3.zero,1);}
				break;
			case 8:if (bSound){AudioSource.PlayClipAtPoint(PointSound8,Vector3.zero,1);}
				break;
			case 9:if (bSound){AudioSource.PlayClipAtPoint(PointSound9,Vector3.zero,1);}
				break;
			case 10:if (bSound){AudioSource.PlayClipAtPoint(PointSound10,Vector3.zero,1);}
				break;
			case 11:if (bSound){AudioSource.PlayClipAtPoint(PointSound11,Vector3.zero,1);}
				break;
			case 12:if (bSound){AudioSource.PlayClipAtPoint(PointSound12,Vector3.zero,1);}
				break;
			}
		}
		// Cleared even when muted or when no clip matched, so turning sound on later does not
		// replay this score.
		bSay = false;
	}
}
