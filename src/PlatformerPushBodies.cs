/*
 * Pushes non-kinematic rigidbodies that the character controller walks into, if they are on
 * pushLayers. The push speed comes from the PlatformerController on the same object, which Start
 * must find before any hit.
 */
using System;
using UnityEngine;

[Serializable]
public class PlatformerPushBodies : MonoBehaviour
{
	public float pushPower;

	public LayerMask pushLayers;

	private PlatformerController controller;

	public PlatformerPushBodies() : base()
	{
		this.pushPower = 0.5f;
		// -1 sets every bit, so every layer is pushed by default.
		this.pushLayers = -1;
	}

	public virtual void Start()
	{
		this.controller = (PlatformerController)this.GetComponent(typeof(PlatformerController));
	}

	public virtual void OnControllerColliderHit(ControllerColliderHit hit)
	{
		Rigidbody attachedRigidbody = hit.collider.attachedRigidbody;
		if (attachedRigidbody != null && !attachedRigidbody.isKinematic)
		{
			int bodyLayerBit = 1 << attachedRigidbody.gameObject.layer % 32;
			// Skips hits while moving steeply downward, such as landing on top of the body.
			if ((bodyLayerBit & this.pushLayers.value) != 0 && hit.moveDirection.y >= -0.3f)
			{
				// Only the horizontal direction is used, and speed is capped at walkSpeed; for
				// example, pushPower 0.5 at speed 8 with walkSpeed 3 gives 1.5.
				attachedRigidbody.velocity = new Vector3(hit.moveDirection.x, 0f, hit.moveDirection.z) * this.pushPower * Mathf.Min(this.controller.GetSpeed(), this.controller.movement.walkSpeed);
			}
		}
	}

	public virtual void Main()
	{
	}
}
