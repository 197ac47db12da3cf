/*
 * Flashes the effect's renderer once and then leaves it on: with the default times it is shown
 * from 0.15 to 0.25 seconds, hidden until 0.5 seconds, and shown from then on.
 */
using UnityEngine;

public class LightingScript : MonoBehaviour {


	public GameObject effect;
	private float effectTimer;
	public float firstTime=0.15f;
	public float secondTime=0.1f;
	public float thirdTime=0.25f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		effectTimer+=Time.deltaTime;
		if (effectTimer>=firstTime&&effectTimer<=(firstTime+secondTime) || effectTimer>=(firstTime+secondTime+thirdTime)) {
			effect.GetComponent<Renderer>().enabled=true;
		} else {
			
			effect.GetComponent<Renderer>().enabled=false;
		}
	}
}
