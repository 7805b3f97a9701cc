/*
 * Destroys this object, with a one-shot sound at its position, when particles hit it or anything
 * enters its trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class HazardDestroyer : MonoBehaviour
{
	public AudioClip HazardDeath;

	public HazardDestroyer() : base()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnParticleCollision()
	{
		// PlayClipAtPoint plays through its own temporary source, so the sound keeps playing after
		// the hazard is destroyed.
		AudioSource.PlayClipAtPoint(this.HazardDeath, this.transform.position);
		UnityEngine.Object.Destroy(this.gameObject);
	}

	public virtual void OnTriggerEnter(object other)
	{
		AudioSource.PlayClipAtPoint(this.HazardDeath, this.transform.position);
		UnityEngine.Object.Destroy(this.gameObject);
	}

	public virtual void Main()
	{
	}
}
