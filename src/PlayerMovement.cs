/*
 * Each frame, moves the object along z and x from the Vertical and Horizontal axes, at half step
 * while jumping, and turns it toward the input. It jumps by setting an upward velocity, and any
 * collision clears isJumping.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerMovement : MonoBehaviour
{
	public float speed = 0.1f;
	public bool isJumping;
	public float jumpHeight = 5;
	
	public void Update ()
	{
		// The step is not scaled by deltaTime, so speed is in units per frame.
		var moveFor = Input.GetAxis("Vertical") * speed;
		var moveSide = Input.GetAxis("Horizontal") * speed;
		
		if(Input.GetAxis("Vertical") >= 0.1f)
		{
			// A Vertical input of 1 gives a yaw of 180. Below 0.1, backward input included, the
			// yaw resets to 0.
			transform.eulerAngles = new Vector3(0,Input.GetAxis("Vertical") * 180,0);
		}
		else
		{
			transform.eulerAngles = new Vector3(0,0,0);
		}
		
		
		
		if (Input.GetAxis("Vertical") != 0)
		{
			if (!isJumping)
			{
				var pos = transform.position;
				pos.z += moveFor;
				transform.position = pos;
			}
			else
			{
				var pos = transform.position;
				pos.z += moveFor / 2;
				transform.position = pos;
			}
		}
				
		if (Input.GetAxis("Horizontal") != 0)
		{
			if (!isJumping)
			{
				var pos = transform.position;
				pos.x += moveSide;
				transform.position = pos;
					
				// This overrides the yaw set above. An input of 1 gives -90 and an input of -1
				// gives 90.
				transform.eulerAngles = new Vector3(0,Input.GetAxis("Horizontal") * -90,0);
			}
			else
			{
				var pos = transform.position;
				pos.x += moveSide / 2;
				transform.position = pos;
					
				transform.eulerAngles = new Vector3(0,Input.GetAxis("Horizontal") * -90,0);
			}
		}
		
		if (Input.GetButtonDown ("Jump") && !isJumping)
		{
			rigidbody.velocity = Vector3.up * jumpHeight;
			isJumping = true;
		}
	}
	
	public void OnCollisionEnter (Collision col)
	{
		// Contact with anything, walls included, allows another jump.
		isJumping = false;
	}
}
