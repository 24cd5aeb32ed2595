/*
 * Picks a random texture at start. A set time after a Player-tagged object touches it, the cube
 * sinks at speed units per second and destroys itself at or below y -10.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class CubeFalling : MonoBehaviour
{
	public float speed = 1;
	public bool isFalling;
	public Texture[] textures;
	public float timer = 1;
	
	public void Start ()
	{
		if (textures.Length == 0)
		  return;
		
		// The integer Range excludes its upper bound, so texNum is always a valid index.
		var texNum = UnityEngine.Random.Range(0,textures.Length);
		renderer.material.mainTexture = textures[texNum];
	}
	
	public void Update ()
	{
		if (isFalling)
		{
			var pos = transform.position;
			pos.y -= speed * Time.deltaTime;
			transform.position = pos;
		}
		
		// This is checked every frame, whether or not the cube is falling.
		if (transform.position.y <= -10)
		{
			Destroy (gameObject);
		}
	}
	
	public void OnCollisionEnter (Collision col)
	{
		if (col.gameObject.tag == "Player")
		{
			// Each touch starts another delayed coroutine, and every one of them only sets
			// isFalling.
			StartCoroutine(Fall());
		}
	}
	
	public IEnumerator Fall ()
	{
		yield return new WaitForSeconds (timer);
		
		isFalling = true;
	}
}
