/*
 * Camera that circles a target at a set distance. In every LateUpdate, the scroll wheel changes
 * the distance. With alwaysFollow on, or while Left Alt is held, mouse motion also turns the yaw x
 * and the pitch y. Otherwise a scroll only moves the camera to the new distance. Pitch is clamped
 * between yMinLimit and yMaxLimit.
 */
using System;
using UnityEngine;

[AddComponentMenu("Camera-Control/Mouse Orbit")]
[Serializable]
public class MouseOrbit : MonoBehaviour
{
	public Transform target;

	public float distance;

	public float xSpeed;

	public float ySpeed;

	public int yMinLimit;

	public int yMaxLimit;

	public bool alwaysFollow;

	private float x;

	private float y;

	public MouseOrbit() : base()
	{
		this.distance = 10f;
		this.xSpeed = 250f;
		this.ySpeed = 120f;
		this.yMinLimit = -20;
		this.yMaxLimit = 80;
	}

	public virtual void Start()
	{
		Vector3 eulerAngles = this.transform.eulerAngles;
		// Starts from the current orientation so the first orbit step does not snap; Euler y is
		// the yaw and Euler x is the pitch.
		this.x = eulerAngles.y;
		this.y = eulerAngles.x;
		if (this.rigidbody)
		{
			this.rigidbody.freezeRotation = true;
		}
	}

	public virtual void LateUpdate()
	{
		if (this.target)
		{
			float scroll = Input.GetAxis("Mouse ScrollWheel");
			// For example, a scroll of 0.1 at 60 fps moves 0.1 × 220 / 60 ≈ 0.37 units closer;
			// distance has no limit here.
			this.distance -= scroll * 220f * Time.deltaTime;
			if (this.alwaysFollow)
			{
				this.Orbit();
				return;
			}
			if (!this.alwaysFollow)
			{
				if (Input.GetKey(KeyCode.LeftAlt))
				{
					this.Orbit();
				}
				else if (scroll != 0f)
				{
					this.UpdateDistance();
				}
			}
		}
	}

	public virtual void Orbit()
	{
		this.x += Input.GetAxis("Mouse X") * this.xSpeed * Time.deltaTime;
		this.y -= Input.GetAxis("Mouse Y") * this.ySpeed * Time.deltaTime;
		this.y = MouseOrbit.ClampAngle(this.y, this.yMinLimit, this.yMaxLimit);
		Quaternion rotation = Quaternion.Euler(this.y, this.x, 0f);
		this.transform.rotation = rotation;
		// Places the camera distance units back along its rotated forward axis, so it faces the
		// target.
		this.transform.position = rotation * new Vector3(0f, 0f, -this.distance) + this.target.position;
	}

	public virtual void UpdateDistance()
	{
		this.y = MouseOrbit.ClampAngle(this.y, this.yMinLimit, this.yMaxLimit);
		Quaternion rotation = Quaternion.Euler(this.y, this.x, 0f);
		this.transform.rotation = rotation;
		this.transform.position = rotation * new Vector3(0f, 0f, -this.distance) + this.target.position;
	}

	/// <summary>
	/// Wraps by only one full turn before clamping; for example, 370 becomes 10, which lies inside
	/// the default -20 to 80 range.
	/// </summary>
	public static float ClampAngle(float angle, float min, float max)
	{
		if (angle < -360f)
		{
			angle += 360f;
		}
		if (angle > 360f)
		{
			angle -= 360f;
		}
		return Mathf.Clamp(angle, min, max);
	}

	public virtual void Main()
	{
	}
}
