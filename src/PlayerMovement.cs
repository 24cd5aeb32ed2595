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
		// Movement is per frame, not scaled by deltaTime, so speed changes with frame rate: 0.1 at
		// 60 frames is 6 units per second.
		var moveFor = Input.GetAxis("Vertical") * speed;
		var moveSide = Input.GetAxis("Horizontal") * speed;
		
		// Facing turns with the stick amount, so full forward gives 180 degrees; backward or small
		// input resets the facing to 0.
		if(Input.GetAxis("Vertical") >= 0.1f)
		{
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
				var posZ = transform.position.z + moveFor;
				var pos = transform.position;
				pos.z = posZ;
				transform.position = pos;
			}
			else
			{
				// While airborne, steering is halved.
				var posZ = transform.position.z + moveFor / 2;
				var pos = transform.position;
				pos.z = posZ;
				transform.position = pos;
			}
		}
				
		if (Input.GetAxis("Horizontal") != 0)
		{
			if (!isJumping)
			{
				var posX = transform.position.x + moveSide;
				var pos = transform.position;
				pos.x = posX;
				transform.position = pos;
					
				// Horizontal facing is set after the vertical facing, so it wins when both axes
				// are held.
				transform.eulerAngles = new Vector3(0,Input.GetAxis("Horizontal") * -90,0);
			}
			else
			{
				var posX = transform.position.x + moveSide / 2;
				var pos = transform.position;
				pos.x = posX;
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
		// Any collision, including walls, counts as landing and re-enables jumping.
		isJumping = false;
	}
}
