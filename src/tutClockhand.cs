/*
 * Shows elapsed seconds to two decimals and draws the clock hand without rotating it.
 */
using UnityEngine;

public class tutClockhand : MonoBehaviour {

	public Texture2D clockHand;
	public GUIStyle myStyle;
	public Rect rect2;
	private Rect rect1;
	/// <summary>
	/// Static, so every instance shares one count, and new instances add to it instead of starting
	/// from zero.
	/// </summary>
	private static float time;

	void Update () {
		time += Time.deltaTime;
	}
	void OnGUI () {
		Rect main = new Rect(180, 645, 200, 100);
		GUI.Label(main, (Mathf.Round(time*100)/100).ToString(), myStyle);
		GUI.DrawTexture(rect2, clockHand);
	}
}
