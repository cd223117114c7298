/*
 * Runs one die through a numbered state machine. Floor sets DiceState to 0 (hidden below the
 * table), 1 (held above it and spinning) or 2 (throw). The die then moves itself to 3 while in
 * flight, to 4 on its first collision, and to 5 once it has stopped and Point has been read from
 * its rotation.
 */
using UnityEngine;

public class Dice: MonoBehaviour {
	public int DiceState;
	public int Point;
	public float x;
	public float z;
	// Use this for initialization
	void Start () {
		Point=0;
	}
	void OnCollisionEnter(Collision otherObj){//if bump 
		if (DiceState==3) {
			DiceState=4;
		}
	}
	// Update is called once per frame
	void Update () {
		switch(DiceState){
		case 0:
			GetComponent<Rigidbody>().isKinematic=true;
			GetComponent<Transform>().position=new Vector3(x,-20,z);
			break;
		case 1:
			GetComponent<Rigidbody>().isKinematic=true;
			GetComponent<Transform>().position=new Vector3(x,20,z);
			transform.Rotate(2,2,2);
			break;
		case 2:
			GetComponent<Rigidbody>().isKinematic=false;
			// Integer Random.Range excludes its upper bound, so the sideways push is -50..49 on x
			// and -100..99 on z, next to a fixed upward 1000.
			GetComponent<Rigidbody>().AddForce(new Vector3(Random.Range(-50,50),1000,Random.Range(-100,100)));
			DiceState=3;
			break;
		case 3:
			break;
		case 4:
			// Only an exact zero velocity counts as settled; until then the die stays in state 4
			// and Floor keeps waiting for it.
			if (GetComponent<Rigidbody>().velocity.Equals(Vector3.zero)){
				Point=GetPoint(GetComponent<Rigidbody>().rotation.eulerAngles.x,GetComponent<Rigidbody>().rotation.eulerAngles.y,GetComponent<Rigidbody>().rotation.eulerAngles.z);
				DiceState=5;}
			break;
		case 5:
			break;
		}
	}//def update
	int GetPoint(float fx,float fy,float fz){
		int x,y,z;
		int point=0;
		x=Mathf.RoundToInt(fx)%360;y=Mathf.RoundToInt(fy)%360;z=Mathf.RoundToInt(fz)%360;
		// Angles are rounded to whole degrees, 360 counting as 0; with x at 90 or 270, z does not
		// matter; unmatched angles give 0.
		if ((x==0)&&(z==0)){
			point=5;
		}//5
		if ((x==0)&&(z==90)){
			point=1;
		}//1
		if ((x==0)&&(z==180)){
			point=6;
		}//6
		if ((x==0)&&(z==270)){
			point=3;
		}//3
		if (x==90){
			point=4;
		}//4
		if ((x==180)&&(z==0)){
			point=6;
		}//6
		if ((x==180)&&(z==90)){
			point=3;
		}//3
		if ((x==180)&&(z==180)){
			point=5;
		}//5
		if ((x==180)&&(z==270)){
			point=1;
		}//1
		if (x==270){
			point=2;
		}//2		
		return point;
	}
}
