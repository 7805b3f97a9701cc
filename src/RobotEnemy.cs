/*
 * Enemy that glides vertically toward the Player's height each frame, at a catch-up rate read from
 * the GameAtts file, and plays a flip-book texture animation. Touching any non-Player trigger
 * stops the chase and records whether the stop was below or above the start height. The chase
 * resumes once the player moves back past that recorded height. When the enemy touches the Player,
 * or particles from an object tagged Weapon hit it, it spawns an explosion, plays a sound, and
 * destroys itself.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;

[Serializable]
public class RobotEnemy : MonoBehaviour
{
	private GameObject Player;

	private float CatchUp;

	private float CatchUpVar;

	private Vector3 StartPoint;

	private float Upper;

	private bool HitUpper;

	private float Lower;

	private bool HitLower;

	public GameObject RobotExplode;

	private string GameAtts;

	private string Dud;

	private UnityScript.Lang.Array GameAttsArray;

	public Texture2D[] frames;

	public float framesPerSecond;

	public AudioClip HazardDeath;

	public RobotEnemy() : base()
	{
		this.CatchUp = 5f;
		this.GameAttsArray = new UnityScript.Lang.Array();
		this.framesPerSecond = 10f;
	}

	public virtual void Start()
	{
		if (System.IO.File.Exists("Phoenix Rush_Data/GameAtts"))
		{
			System.IO.StreamReader streamReader = System.IO.File.OpenText("Phoenix Rush_Data/GameAtts");
			this.GameAtts = "Bypass First Line";
			this.Dud = streamReader.ReadLine();
			while (this.GameAtts != null)
			{
				this.GameAtts = streamReader.ReadLine();
				this.GameAttsArray.push(this.GameAtts);
				this.Dud = streamReader.ReadLine();
			}
			this.GameAttsArray.pop();
			streamReader.Close();
		}
		// Uses the same file layout as ProximityEmitter. Index 16, file line 34, sets CatchUp,
		// which keeps 5 if the file does not hold it.
		if (this.GameAttsArray.Count > 16)
		{
			this.CatchUp = UnityScript.Lang.UnityBuiltins.parseFloat(RuntimeServices.op_Addition(string.Empty, this.GameAttsArray[16]));
		}
		this.StartPoint = this.transform.position;
		// CatchUpVar is the live rate: triggers set it to 0, and it is restored from CatchUp.
		this.CatchUpVar = this.CatchUp;
		this.Player = GameObject.FindWithTag("Player");
	}

	public virtual void Update()
	{
		if (this.Player != null)
		{
			// Only y is chased; x is kept and z is forced to 0. Each frame closes deltaTime × rate
			// of the gap, for example 10% at rate 5 and 50 fps.
			this.transform.position = Vector3.Lerp(this.transform.position, new Vector3(this.transform.position.x, this.Player.transform.position.y, 0f), Time.deltaTime * this.CatchUpVar);
			// Resumes after a stop above the start once the player drops below the recorded
			// height.
			if (this.Player.transform.position.y < this.Upper && this.HitUpper)
			{
				this.CatchUpVar = this.CatchUp;
				this.HitUpper = false;
			}
			// Resumes after a stop below the start once the player rises above the recorded
			// height.
			if (this.Player.transform.position.y > this.Lower && this.HitLower)
			{
				this.CatchUpVar = this.CatchUp;
				this.HitLower = false;
			}
		}
		// For example, 10 fps at 2.35 s gives frame 23, which is index 7 with 8 textures; frames
		// must not be empty, or the modulo divides by zero.
		int frameIndex = (int)(Time.time * this.framesPerSecond);
		frameIndex %= this.frames.Length;
		this.renderer.material.mainTexture = this.frames[frameIndex];
	}

	public virtual void OnTriggerEnter(Collider Trigger)
	{
		if (Trigger.CompareTag("Player"))
		{
			UnityEngine.Object.Instantiate(this.RobotExplode, this.transform.position, Quaternion.EulerAngles(0f, 0f, 0f));
			AudioSource.PlayClipAtPoint(this.HazardDeath, this.transform.position);
			UnityEngine.Object.Destroy(this.gameObject);
		}
		if (!Trigger.CompareTag("Player"))
		{
			// Freezes movement; comparing the position with StartPoint decides whether the stop
			// counts as lower or upper, and a y equal to StartPoint counts as lower.
			this.CatchUpVar = 0f;
			if (this.transform.position.y <= this.StartPoint.y)
			{
				this.Lower = this.transform.position.y;
				this.HitLower = true;
			}
			else
			{
				this.Upper = this.transform.position.y;
				this.HitUpper = true;
			}
		}
	}

	public virtual void OnParticleCollision(GameObject other)
	{
		if (other.tag == "Weapon")
		{
			UnityEngine.Object.Instantiate(this.RobotExplode, this.transform.position, Quaternion.EulerAngles(0f, 0f, 0f));
			AudioSource.PlayClipAtPoint(this.HazardDeath, this.transform.position);
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
