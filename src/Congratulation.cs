/*
 * On any collision, freezes game time, removes the colliding object's PlayerMovement component and
 * shows a button that loads scene levelSelect.
 */
using System;
using UnityEngine;

[Serializable]
public class Congratulation : MonoBehaviour
{
	public bool end;
	public int levelSelect = 2;
	
	public void OnCollisionEnter (Collision col)
	{
		end = true;
		// Replay.Start sets this back to 1 in a scene that has it.
		Time.timeScale = 0;
		Destroy (col.gameObject.GetComponent(typeof(PlayerMovement)));
	}
	
	public void OnGUI ()
	{
		if (end)
		{
			if (GUI.Button(new Rect(Screen.width/2,Screen.height/2,100,75), "Next Level"))
			{
				Application.LoadLevel(levelSelect);
			}
		}
	}
}
