/*
 * Marks a surface with the clip and volume scale that Foot plays when it is stepped on.
 */
using System;
using UnityEngine;

[Serializable]
public class CollisionSoundEffect : MonoBehaviour
{
	public AudioClip audioClip;

	public float volumeModifier;

	public CollisionSoundEffect() : base()
	{
		this.volumeModifier = 1f;
	}

	public virtual void Main()
	{
	}
}
