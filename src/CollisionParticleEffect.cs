/*
 * Marks a surface with the effect prefab that Foot spawns on contact.
 */
using System;
using UnityEngine;

[Serializable]
public class CollisionParticleEffect : MonoBehaviour
{
	public GameObject effect;

	public CollisionParticleEffect() : base()
	{
	}

	public virtual void Main()
	{
	}
}
