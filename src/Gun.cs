/*
 * While Fire1 is held, casts a ray from this camera through the mouse, up to 50 units, and pushes
 * any rigidbody it hits.
 */
using System;
using UnityEngine;

[Serializable]
public class Gun : MonoBehaviour
{
	public int forceMultiplier;

	public Gun() : base()
	{
		this.forceMultiplier = 500;
	}

	public virtual void FixedUpdate()
	{
		if (Input.GetButton("Fire1"))
		{
			Ray ray = this.camera.ScreenPointToRay(Input.mousePosition);
			RaycastHit raycastHit;
			if (Physics.Raycast(ray, out raycastHit, 50f))
			{
				Rigidbody rigidbody = raycastHit.rigidbody;
				if (rigidbody)
				{
					// The direction runs from this object to the body's center, but the force acts
					// at the hit point, so off-center hits also spin the body.
					rigidbody.AddForceAtPosition((rigidbody.transform.position - this.transform.position).normalized * this.forceMultiplier, raycastHit.point);
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
