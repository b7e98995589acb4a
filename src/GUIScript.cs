/*
 * Draws the target texture at its own size near the screen's top-left corner.
 */
using UnityEngine;

public class GUIScript : MonoBehaviour 
{
	public Texture2D target;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	void OnGUI ()
	{ 
		Rect rect1 = new Rect(5, 5, target.width, target.height);
		GUI.Label(rect1, target);


	}
}
