/*
 * A trigger sphere on a character's foot. When it touches a collider, it spawns that collider's
 * CollisionParticleEffect prefab at the foot and plays its CollisionSoundEffect clip through this
 * object's AudioSource. Reset makes the body kinematic and the collider a trigger when the
 * component is added or reset in the editor.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(AudioSource), typeof(SphereCollider), typeof(Rigidbody))]
public class Foot : MonoBehaviour
{
	public float baseFootAudioVolume;

	public float soundEffectPitchRandomness;

	public Foot() : base()
	{
		this.baseFootAudioVolume = 1f;
		this.soundEffectPitchRandomness = 0.05f;
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		CollisionParticleEffect collisionParticleEffect = (CollisionParticleEffect)other.GetComponent(typeof(CollisionParticleEffect));
		if (collisionParticleEffect)
		{
			UnityEngine.Object.Instantiate(collisionParticleEffect.effect, this.transform.position, this.transform.rotation);
		}
		CollisionSoundEffect collisionSoundEffect = (CollisionSoundEffect)other.GetComponent(typeof(CollisionSoundEffect));
		if (collisionSoundEffect)
		{
			this.audio.clip = collisionSoundEffect.audioClip;
			// The surface's volume scale is multiplied by this foot's base volume; for example,
			// 0.5 × 1 = 0.5.
			this.audio.volume = collisionSoundEffect.volumeModifier * this.baseFootAudioVolume;
			// Pitch varies randomly around 1; with the default 0.05, it falls between 0.95 and
			// 1.05.
			this.audio.pitch = UnityEngine.Random.Range(1f - this.soundEffectPitchRandomness, 1f + this.soundEffectPitchRandomness);
			this.audio.Play();
		}
	}

	public virtual void Reset()
	{
		this.rigidbody.isKinematic = true;
		this.collider.isTrigger = true;
	}

	public virtual void Main()
	{
	}
}
