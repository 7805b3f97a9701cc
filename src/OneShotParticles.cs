/*
 * Stops the emitter after half its minimum particle lifetime, for example 0.5 s when minEnergy is
 * 1.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class OneShotParticles : MonoBehaviour
{
	public OneShotParticles() : base()
	{
	}

	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(this.particleEmitter.minEnergy / 2f);
		this.particleEmitter.emit = false;
	}

	public virtual void Main()
	{
	}
}
