/*
 * Puts the attached rigidbody to sleep when the object starts, until something wakes it.
 */
using System;
using UnityEngine;

[Serializable]
public class RB_Sleep : MonoBehaviour
{
	public RB_Sleep() : base()
	{
	}

	public virtual void Start()
	{
		this.rigidbody.Sleep();
	}

	public virtual void Main()
	{
	}
}
