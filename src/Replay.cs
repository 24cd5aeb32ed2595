/*
 * Restores normal time scale when the scene loads and draws a menu whose buttons reload scene
 * level or return to scene 0.
 */
using System;
using UnityEngine;

[Serializable]
public class Replay : MonoBehaviour
{
	public int level;
	
	public void Start ()
	{
		Time.timeScale = 1;
	}
	
	public void OnGUI ()
	{
		GUI.Box(new Rect(10,10,120,90), "Menu");
		if (GUI.Button(new Rect(20,40,100,20), "Restart Level"))
		{
			Application.LoadLevel(level);
		}
		
		if (GUI.Button(new Rect(20,70,100,20),"Title Screen"))
		{
			Application.LoadLevel(0);
		}
	}
}
