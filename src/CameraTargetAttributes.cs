/*
 * Per-object camera settings with defaults: distance scale 1, look-ahead factor 0.15, and a
 * look-ahead cap of 3 on each axis.
 */
using System;
using UnityEngine;

[Serializable]
public class CameraTargetAttributes : MonoBehaviour
{
	public float heightOffset;

	public float distanceModifier;

	public float velocityLookAhead;

	public Vector2 maxLookAhead;

	public CameraTargetAttributes() : base()
	{
		this.distanceModifier = 1f;
		this.velocityLookAhead = 0.15f;
		this.maxLookAhead = new Vector2(3f, 3f);
	}

	public virtual void Main()
	{
	}
}
