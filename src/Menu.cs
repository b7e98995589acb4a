/*
 * Shows a title and a Start Game button roughly centred on screen; pressing the button loads scene
 * 1.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
	string menuTitle="This is a fancy menu";
	void OnGUI() {
		Rect label = new Rect(Screen.width/2 - 58, Screen.height/2 - 100,400, 100);
		GUI.Label(label, menuTitle);

		Rect startButton = new Rect(Screen.width/2 - 100, Screen.height/2 - 25, 200, 50);
		if(GUI.Button(startButton, "Start Game")) {
			Application.LoadLevel(1);
		}
	}
}
