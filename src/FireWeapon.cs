/*
 * While Fire1 is held and ammo remains, turns the particle emitter on and spends 4 ammo per frame;
 * when Fire1 is released, it regains 1 per frame up to 400.
 */
using System;
using UnityEngine;

[Serializable]
public class FireWeapon : MonoBehaviour
{
	public int AmmoRemaining;

	public FireWeapon() : base()
	{
		this.AmmoRemaining = 400;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Input.GetButton("Fire1") && this.AmmoRemaining > 0)
		{
			this.particleEmitter.emit = true;
			this.AmmoRemaining -= 4;
		}
		if (!Input.GetButton("Fire1"))
		{
			this.particleEmitter.emit = false;
			if (this.AmmoRemaining < 400)
			{
				this.AmmoRemaining++;
			}
		}
		// This check comes last, so it overrides the firing branch: under 20 ammo no particles
		// emit, even while Fire1 is held.
		if (this.AmmoRemaining < 20)
		{
			this.particleEmitter.emit = false;
		}
	}

	public virtual void Main()
	{
	}
}
