/*
 * Moves itself to height posY at start and sends any Player-tagged object entering its trigger to
 * (0, 0.5, 0).
 */
using System;
using UnityEngine;

[Serializable]
public class Deadzone : MonoBehaviour
{
	public float posY = -30;
	
	public void Start ()
	{
		var pos = transform.position;
		pos.y = posY;
		transform.position = pos;
	}
	
	public void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			col.gameObject.transform.position = new Vector3(0,0.5f,0);
		}
	}
}
