using UnityEngine;

public class PlaneScriptGO : MonoBehaviour {

	public float goSpeed = 900;
	public GameObject effect;

	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		// Only z rotations within 1 degree of 90 (moves up) or of 0 (moves right) move the effect.
		// eulerAngles.z is reported in 0..360, so just under 360 is near 0 too; any other angle
		// leaves the effect still.
		if (Mathf.Abs (effect.transform.eulerAngles.z-90)<1) {
			effect.transform.position = new Vector3(effect.transform.position.x,
			                                        effect.transform.position.y + Time.deltaTime * goSpeed,
			                                        effect.transform.position.z);	
		} else if (Mathf.Abs(effect.transform.eulerAngles.z)<1 || effect.transform.eulerAngles.z>359){
			effect.transform.position = new Vector3(effect.transform.position.x + Time.deltaTime * goSpeed,
			                                        effect.transform.position.y,
			                                        effect.transform.position.z);	
			
		}
		
		
		
	}
}
