/*
 * Waits delay seconds (0.1 by default) in a coroutine, then turns off this object's particle
 * emitter.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class StopEmittingAfterDelay : MonoBehaviour
{
	public float delay;

	public StopEmittingAfterDelay() : base()
	{
		this.delay = 0.1f;
	}

	public virtual IEnumerator Main()
	{
		yield return new WaitForSeconds(this.delay);
		this.particleEmitter.emit = false;
	}
}
