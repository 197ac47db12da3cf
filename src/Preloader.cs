/*
 * Picks a game scene once the device reports in: the four iPhone4 model strings get their own
 * scene, screen widths within one pixel of 1136, 1024 or 2048 get theirs, and anything else loads
 * the default scene.
 */
using UnityEngine;


public class Preloader : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {

		
	}

	public void CallUnityFromCurrentDevice(string message){

		if ((message == "iPhone4,1")||(message == "iPhone4,2")||(message == "iPhone4,3")||(message == "iPhone4,4")){
			Application.LoadLevel ("GameScenePh4s");
		} else if ((Screen.width <= 1137)&&(Screen.width >= 1135)){
			Application.LoadLevel ("GameScenePh5");
		} else if ((Screen.width <= 1025)&&(Screen.width >= 1023)){
			Application.LoadLevel ("GameScenePad");
		} else if ((Screen.width <= 2049)&&(Screen.width >= 2047)){
			Application.LoadLevel ("GameScenePadHD");
		} else {
			Application.LoadLevel ("GameScenePh");
		}
	}
}
