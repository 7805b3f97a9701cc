/*
 * Holds a view point object reference set in the Inspector, with no behavior of its own.
 */
using System;
using UnityEngine;

[Serializable]
public class ViewPointHolder : MonoBehaviour
{
	public GameObject ViewPoint;

	public ViewPointHolder() : base()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
