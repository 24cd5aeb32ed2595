/*
 * Gives the cube a random texture at start, when any are assigned, and launches a Player-tagged
 * object that hits it straight up at force units per second.
 */
using System;
using UnityEngine;

[Serializable]
public class CubeBumper : MonoBehaviour
{
	public float force = 10;
	public Texture[] textures;
	public float timer = 1;
	
	public void Start ()
	{
		if (textures.Length == 0)
		  return;
		
		var texNum = UnityEngine.Random.Range(0,textures.Length);
		renderer.material.mainTexture = textures[texNum];
	}
	
	public void OnCollisionEnter (Collision col)
	{
		if (col.gameObject.tag == "Player")
		{
			// Replaces the whole velocity, so the player's x and z velocity become zero on the
			// bounce.
			col.rigidbody.velocity = new Vector3(0,force,0);
		}
	}
}
