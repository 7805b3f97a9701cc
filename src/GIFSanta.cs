/*
 * Flip-book animation that sets the material texture from the current time.
 */
using System;
using UnityEngine;

[Serializable]
public class GIFSanta : MonoBehaviour
{
	public Texture[] frames;

	public int framesPerSecond;

	public GIFSanta() : base()
	{
		this.framesPerSecond = 10;
	}

	public virtual void Update()
	{
		// For example, 10 fps with 4 frames at 1.25 s gives 12.5 % 4 = 0.5, which is index 0.
		int frameIndex = (int)(Time.time * this.framesPerSecond % this.frames.Length);
		this.renderer.material.mainTexture = this.frames[frameIndex];
	}

	public virtual void Main()
	{
	}
}
