/*
 * Gives a rigidbody a health pool that collisions and spinning wear down. OnCollisionEnter
 * subtracts impact damage. The Start coroutine subtracts spin damage once per physics step and
 * checks for death. When health falls below 1, it spawns one replacer prefab per child transform,
 * carrying over the body's motion, then destroys itself.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class DestructionManager : MonoBehaviour
{
	public GameObject replacer;

	public int health;

	private float impactMultiplier;

	private float twistMultiplier;

	public DestructionManager() : base()
	{
		this.health = 100;
		this.impactMultiplier = 1.5f;
		this.twistMultiplier = 0.05f;
	}

	public virtual IEnumerator Start()
	{
		while (true)
		{
			yield return new WaitForFixedUpdate();
			// Spin damage is rounded, so an angular speed below 10 rad/s (0.05 × 9.9 = 0.495)
			// costs 0, while 30 rad/s costs 2 per step.
			this.health -= (int)Mathf.Round(this.rigidbody.angularVelocity.magnitude * this.twistMultiplier);
			if (this.health < 1)
			{
				yield return null;
				foreach (Transform child in this.transform)
				{
					// Each piece starts at its child's position with the parent's rotation, takes
					// the parent's velocity at that point, and gets the parent's spin as torque.
					Rigidbody piece = ((GameObject)UnityEngine.Object.Instantiate(this.replacer, child.position, this.transform.rotation)).rigidbody;
					piece.velocity = this.rigidbody.GetPointVelocity(child.position);
					piece.AddTorque(this.rigidbody.angularVelocity);
				}
				UnityEngine.Object.Destroy(this.gameObject);
			}
		}
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		float magnitude = collision.relativeVelocity.magnitude;
		if (collision.rigidbody)
		{
			// Heavier bodies hit harder; for example, 10 m/s against a 2 kg body costs 10 × 1.5 ×
			// 2 = 30 health.
			this.health = (int)(this.health - magnitude * this.impactMultiplier * collision.rigidbody.mass);
		}
		else
		{
			this.health = (int)(this.health - magnitude * this.impactMultiplier);
		}
	}

	public virtual void Main()
	{
	}
}
