/*
 * Reports each ball entering this trigger to the gola object's ballScript, passing the ball's name
 * as an integer.
 */
using UnityEngine;

public class holesTrigger : MonoBehaviour {
	
	private ballScript ballScriptScript;
	
	void Start () {
		ballScriptScript = (ballScript)GameObject.Find("gola").GetComponent("ballScript");
	}//end of start
	
	void OnTriggerEnter(Collider collision)
	{
		if(collision.collider.tag=="ballTag"){
			// Balls must be named with integers, because int.Parse throws on any other name.
			ballScriptScript.holesTriggerOnEnter(int.Parse(collision.collider.name));
		}else{}
	}//end of onenter
}
