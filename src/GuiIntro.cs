/*
 * Draws a Start button, with its top-left corner at the screen center, that loads scene 1, and
 * shows the credits texture near the bottom.
 */
using System;
using UnityEngine;

[Serializable]
public class GuiIntro : MonoBehaviour
{
	public Texture2D start;
	public Texture2D credits;
	
	public void OnGUI ()
	{
		if (GUI.Button(new Rect(Screen.width/2,Screen.height/2,100,75), "Start"))
		{
			Application.LoadLevel(1);
		}
		
		GUI.Label(new Rect(50,Screen.height - 50,Screen.width, 50),credits);
	}
}
