/*
 * After the camera renders, fills the part of an ellipse that lies below a horizontal chord, so
 * the filled height follows percentage. It draws a fan of one-degree triangles in the 0-to-1
 * screen space set up by GL.LoadOrtho.
 */
using UnityEngine;

public class OGL : MonoBehaviour {
	
	// Use this for initialization
	void Start () {

	}
	
	void OnPostRender () {

		if (graphEnabled) {
			if(!mat)
				return;
			// Angles are offset by 90 degrees, so theta 0 is the top of the ellipse and 180 is the
			// bottom. The sweep from manaAngle to 360 - manaAngle is centred on the bottom:
			// percentage 1 gives 0 to 360 (full), 0.5 gives 90 to 270 (lower half), and 0 gives an
			// empty sweep.
			manaAngle = 180 - 180*percentage;
			float points;
			points = 1f;
			GL.PushMatrix();
			mat.SetPass(0);
			GL.LoadOrtho();
			
			GL.Begin( GL.TRIANGLES );
			if (isRed){
				GL.Color( new Color(1f,0f,0f) );
			} else {
				GL.Color( new Color(1f,0.7921569f,0.078431375f) );
			}
			
			for(float theta=manaAngle;theta <= (360-manaAngle); theta += points) {
				
				if (theta + points < (360-manaAngle)) {
					
					// Every triangle shares an apex at the midpoint of the chord, whose height
					// sin(manaAngle + 90) matches both ends of the arc.
					GL.Vertex( new Vector3(centerX , ( centerY + radiusY /cameraHeight * Mathf.Sin((manaAngle+90)*Mathf.PI/180)), 0.5f) );
					// X is scaled by padTouchKoeff / visibleScreenWidth and Y by 1 / cameraHeight
					// to turn radii into normalized screen units.
					GL.Vertex( new Vector3(centerX + radiusX*padTouchKoeff/visibleScreenWidth * Mathf.Cos((theta+90)*Mathf.PI/180), (centerY + radiusY /cameraHeight * Mathf.Sin((theta+90)*Mathf.PI/180)), 0.5f) );
					GL.Vertex( new Vector3(centerX + radiusX*padTouchKoeff/visibleScreenWidth * Mathf.Cos((theta+90+points)*Mathf.PI/180), (centerY + radiusY /cameraHeight * Mathf.Sin((theta+90+points)*Mathf.PI/180)), 0.5f) );
					
				} else {
					
					GL.Vertex( new Vector3(centerX , ( centerY  + radiusY /cameraHeight * Mathf.Sin((manaAngle+90)*Mathf.PI/180)), 0.5f) );
					GL.Vertex( new Vector3(centerX + radiusX*padTouchKoeff/visibleScreenWidth * Mathf.Cos((theta+90)*Mathf.PI/180), (centerY + radiusY /cameraHeight * Mathf.Sin((theta+90)*Mathf.PI/180)), 0.5f) );
					// The last triangle is closed exactly at 360 - manaAngle, so the fill does not
					// overshoot when the sweep is not a whole number of degrees.
					GL.Vertex( new Vector3(centerX + radiusX*padTouchKoeff/visibleScreenWidth * Mathf.Cos((360-manaAngle+90)*Mathf.PI/180), (centerY + radiusY /cameraHeight * Mathf.Sin((360-manaAngle+90)*Mathf.PI/180)), 0.5f) );
					
				}
				
			}
			GL.End();
			GL.PopMatrix();
		}
	}
	
	private float manaAngle;
	public float cameraHeight;
	public float screenWidth;
	public float visibleScreenWidth;
	public bool graphEnabled;
	public bool ringEnabled;
	public Material mat;
	public float percentage;
	public float radiusX;
	public float radiusY;
	public bool isRed;
	public float centerX=0.5f;
	public float centerY=0.5f;
	
	public float padTouchKoeff=1;
}
