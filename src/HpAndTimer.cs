/*
 * Counts seconds since this component started, shows them to two decimals, turns the clock hand a
 * full circle over totalTime, then loads scene 3.
 */
using UnityEngine;

public class HpAndTimer : MonoBehaviour {
	public Texture2D clockHand;
	public GUIStyle myStyle;
	public Rect rect2;
	private Rect rect1;
	private float time, totalTime = 40;
	// Update is called once per frame
	void Update () {
		time += Time.deltaTime;
		if(time >= totalTime) {
			Application.LoadLevel(3);
		}
	}
	void OnGUI () {
		Rect main = new Rect(180, 645, 200, 100);
		GUI.Label(main, (Mathf.Round(time*100)/100).ToString(), myStyle);
		// With totalTime 40 this is 9 degrees per second, so at 20 seconds the hand sits at 180.
		float clockWise = (Mathf.Round(time*1000)/1000) * (360/totalTime);
		Vector2 pivot = new Vector2(70, 684);
		GUIUtility.RotateAroundPivot(clockWise, pivot);
		GUI.DrawTexture(rect2, clockHand);
	}
}
