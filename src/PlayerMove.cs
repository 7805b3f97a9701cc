/*
 * Moves the player on every frame. It always sinks slightly, rises while Jump is held with the
 * animation playing, and moves forward at a speed that steps up with elapsed time. It also
 * publishes the whole elapsed seconds in the static Timer and prints them.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerMove : MonoBehaviour
{
	[NonSerialized]
	public static int Timer;

	public PlayerMove() : base()
	{
	}

	public virtual void Update()
	{
		// Time.time counts from game start, not from level load, so a level loaded later begins in
		// a faster band.
		PlayerMove.Timer = (int)Time.time;
		print(PlayerMove.Timer);
		this.transform.Translate(0f, -8f * Time.deltaTime, 0f);
		if (Input.GetButton("Jump"))
		{
			// Added to the constant fall, holding Jump nets 17 − 8 = 9 units per second upward.
			this.transform.Translate(0f, 17f * Time.deltaTime, 0f);
			this.animation.Play();
		}
		if (Input.GetButtonUp("Jump"))
		{
			this.animation.Stop();
		}
		// Forward speed in ten-second bands is 9, 10, 11, 12, 13, 15, 17, 18, then 19 from 80 s
		// on; for example, Timer 45 gives 13 units per second.
		if (PlayerMove.Timer <= 9)
		{
			this.transform.Translate(0f, 0f, 9f * Time.deltaTime);
		}
		if (PlayerMove.Timer <= 19 && PlayerMove.Timer >= 10)
		{
			this.transform.Translate(0f, 0f, 10f * Time.deltaTime);
		}
		if (PlayerMove.Timer <= 29 && PlayerMove.Timer >= 20)
		{
			this.transform.Translate(0f, 0f, 11f * Time.deltaTime);
		}
		if (PlayerMove.Timer <= 39 && PlayerMove.Timer >= 30)
		{
			this.transform.Translate(0f, 0f, 12f * Time.deltaTime);
		}
		if (PlayerMove.Timer <= 49 && PlayerMove.Timer >= 40)
		{
			this.transform.Translate(0f, 0f, 13f * Time.deltaTime);
		}
		if (PlayerMove.Timer <= 59 && PlayerMove.Timer >= 50)
		{
			this.transform.Translate(0f, 0f, 15f * Time.deltaTime);
		}
		if (PlayerMove.Timer <= 69 && PlayerMove.Timer >= 60)
		{
			this.transform.Translate(0f, 0f, 17f * Time.deltaTime);
		}
		if (PlayerMove.Timer <= 79 && PlayerMove.Timer >= 70)
		{
			this.transform.Translate(0f, 0f, 18f * Time.deltaTime);
		}
		if (PlayerMove.Timer >= 80)
		{
			this.transform.Translate(0f, 0f, 19f * Time.deltaTime);
		}
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "Player")
		{
		}
	}

	public virtual void Main()
	{
	}
}
