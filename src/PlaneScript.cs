/*
 * Hides the renderer's tint at start, then after Dtime seconds fades its alpha linearly to zero
 * over Ltime seconds while the effect's scale grows by Lspeed per second in x and Ly per second in
 * y.
 */
using UnityEngine;

public class PlaneScript : MonoBehaviour {
	
	public float Lspeed = 900;
	public float Ly = 10;
	public float Ltime = 1;
	public float Dtime = 0.5f;
	public GameObject effect;
	private Color c;
	private float effectTimer;
	
	// Use this for initialization
	void Start () {
		
		
		c = GetComponent<Renderer>().material.GetColor("_TintColor");
		c.a = 0;
		GetComponent<Renderer>().material.SetColor("_TintColor",c);
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
			c = GetComponent<Renderer>().material.GetColor("_TintColor");
			
			effectTimer += Time.deltaTime;
			if (effectTimer < Dtime)
			{
				c.a = 0f;
			}
			else
			{
				
				// With the defaults Dtime 0.5 and Ltime 1, alpha is 0.5 at 1.0 seconds and reaches
				// 0 at 1.5 seconds; after that it is clamped to 0 while the effect keeps growing.
				c.a = 1f - (effectTimer - Dtime) / Ltime;
				effect.transform.localScale = new Vector3(effect.transform.localScale.x + Lspeed * Time.deltaTime,
				                                          effect.transform.localScale.y + Time.deltaTime * Ly,
				                                          effect.transform.localScale.z);
			}
			if (c.a < 0f)
				c.a = 0f;
			
			GetComponent<Renderer>().material.SetColor ("_TintColor",  c);
		
		
		
	}
}
