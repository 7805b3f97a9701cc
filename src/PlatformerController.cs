using System;
using UnityEngine;

/// <summary>
/// Walks the character along x by the Horizontal axis. PlatformerPushBodies reads its speed to push
/// bodies no faster than the walk.
/// </summary>
[Serializable]
[RequireComponent(typeof(CharacterController))]
public class PlatformerController : MonoBehaviour
{
	public PlatformerControllerMovement movement;

	public PlatformerController() : base()
	{
		this.movement = new PlatformerControllerMovement();
	}

	public virtual void Update()
	{
		CharacterController controller = (CharacterController)this.GetComponent(typeof(CharacterController));
		controller.Move(new Vector3(Input.GetAxis("Horizontal") * this.movement.walkSpeed * Time.deltaTime, 0f, 0f));
	}

	/// <summary>
	/// The speed it walks at, e.g. a full axis at walkSpeed 3 gives 3, in either direction.
	/// </summary>
	public virtual float GetSpeed()
	{
		return Mathf.Abs(Input.GetAxis("Horizontal")) * this.movement.walkSpeed;
	}

	public virtual void Main()
	{
	}
}

[Serializable]
public class PlatformerControllerMovement
{
	public float walkSpeed;

	public PlatformerControllerMovement()
	{
		this.walkSpeed = 3f;
	}
}
