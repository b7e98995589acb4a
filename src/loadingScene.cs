/*
 * Draws a title and a Start Game button that loads scene 6.
 */
using UnityEngine;

public class loadingScene : MonoBehaviour
{
	string menuTitle = "Loading...";
	void OnGUI()
	{
		Rect label = new Rect(Screen.width / 2 - 58, Screen.height / 2 - 100, 400, 100);
		GUI.Label(label, menuTitle);

		// Set after the first draw, so Loading... appears only on the first GUI call and later
		// calls show this title.
		menuTitle = "Kungfu Teacher";

		Rect startButton = new Rect(Screen.width / 2 - 100, Screen.height / 2 - 25, 200, 50);
		if (GUI.Button(startButton, "Start Game"))
		{
			Application.LoadLevel(6);
		}
	}
}
