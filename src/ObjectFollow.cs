/*
 * Each frame, puts this object at Player's position plus distance. As a camera, it stops following
 * once Player is at or below y -2.
 */
using System;
using UnityEngine;

[Serializable]
public class ObjectFollow : MonoBehaviour
{
	public Transform Player;
	public Vector3 distance;
	public bool isCam;
	
	public void Update ()
	{
		if (!isCam)
		{
			this.transform.position = Player.position + distance;
		}
		else
		{
			if (Player.position.y <= -2)
			{
				return;
			}
			this.transform.position = Player.position + distance;
		}
	}
}
