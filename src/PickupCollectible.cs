/*
 * Removes this object when a collider tagged Player enters its trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class PickupCollectible : MonoBehaviour
{
	public PickupCollectible() : base()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
