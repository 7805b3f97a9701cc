/*
 * Tracks the player's health, applies damage from walls, particles and enemy triggers, and draws
 * the health, score and ammo display. Start reads difficulty values from GameAtts, takes one of
 * them as a score multiplier, and opens a short invulnerability window. Every damage path except
 * the enemy trigger checks invinTimer, so repeated contact costs at most one point per invinHealth
 * seconds. Update destroys the object once health reaches zero, and OnGUI reads distance from
 * Player_Fly and ammo from the weapon's FireWeapon.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System;
[System.Serializable]
public class PlayerStats : MonoBehaviour 
{
	public int StartingHealth = 5;
	/// <summary>
	/// Seconds of invulnerability after a hit or at start; invinTimer holds the time from which
	/// damage is allowed again.
	/// </summary>
	public float invinHealth = .5f;
	private float invinTimer;
	private int CurrentHealth;
	
	private float TimeStarted;
	
	private GameObject Player;
	
	public Texture2D FeatherTexture;
	public Texture2D[] AmmoTexture;
	public GameObject PlayerHit;
	public GUISkin CustomGUI;
	public GUIStyle SpecialAllignment;
	public GUIStyle SpecialColour;
	public GameObject Weapon;
	private int DifficultyMultiplier = 1;
	private string GameAtts;
	private string Dud;
	private List<string> GameAttsArray = new List<string>();
	public AudioClip PlayerHitAudio;
	
	/// <summary>
	/// Reads GameAtts, written by the menu's difficulty choice. The first line is skipped, then
	/// lines alternate kept/discarded. The trailing null from end of file is added last and removed
	/// by RemoveAt.
	/// </summary>
	public void Start()
	{
		if(File.Exists("Phoenix Rush_Data/GameAtts"))
		{
			StreamReader GameAttributes = File.OpenText("Phoenix Rush_Data/GameAtts");
			// A non-null placeholder so the loop runs at least once; Dud takes the first line here
			// and every other line inside the loop.
			GameAtts = "Bypass First Line";
			Dud = GameAttributes.ReadLine();
			while (GameAtts != null)
			{
				GameAtts = GameAttributes.ReadLine();
				GameAttsArray.Add(GameAtts);
				Dud = GameAttributes.ReadLine();
			}
			GameAttsArray.RemoveAt(GameAttsArray.Count - 1);
			GameAttributes.Close();
		}
		// Item 27 is line 56 of the file; parsed as float and truncated, so "2.7" gives 2. Without
		// it the multiplier stays 1.
		if (GameAttsArray.Count > 27)
		{
			DifficultyMultiplier =(int) float.Parse("" + GameAttsArray[27]);
		}
		CurrentHealth = StartingHealth;
		TimeStarted = Time.time;
		// The player starts immune for invinHealth seconds, 0.5 by default.
		invinTimer = Time.time+invinHealth;
	}
	
	public void Update()
	{
		// Health can drop below zero through repeated enemy triggers, so the check uses <= to
		// catch any such value.
		if (CurrentHealth <= 0)
		{
			KillPlayer();
		}
	}
	
	public void OnCollisionEnter(Collision hit)
	{
		if (hit.gameObject.tag == "Wall" && Time.time >= invinTimer)
		{
			invinTimer = Time.time+invinHealth;
			CurrentHealth -= 1;
			audio.PlayOneShot(PlayerHitAudio);
			Instantiate(PlayerHit, transform.position, Quaternion.Euler(0,0,0));
		}
	}
	
	public void OnCollisionStay(Collision hit)
	{
		// While the player keeps touching a wall, Stay fires on each physics step, but the timer
		// limits the damage to one point every invinHealth seconds.
		if (hit.gameObject.tag == "Wall" && Time.time >= invinTimer)
		{
			invinTimer = Time.time+invinHealth;
			CurrentHealth -= 1;
			audio.PlayOneShot(PlayerHitAudio);
			Instantiate(PlayerHit, transform.position, Quaternion.Euler(0,0,0));
		}
	}
	
	public void OnParticleCollision()
	{
		// There is no tag check, so any particle collision on this object counts as a hit.
		if (Time.time >= invinTimer)
		{
			invinTimer = Time.time+invinHealth;
			CurrentHealth -= 1;
			audio.PlayOneShot(PlayerHitAudio);
			Instantiate(PlayerHit, transform.position, Quaternion.Euler(0,0,0));
		}
	}
	
	public void OnTriggerEnter(Collider Enemy)
	{
		// Unlike the other hits, this one ignores invinTimer, so every enemy trigger costs health;
		// it also restarts the invulnerability window.
		if (Enemy.gameObject.tag =="Enemy")
		{
			invinTimer = Time.time+invinHealth;
			CurrentHealth -= 1;
			audio.PlayOneShot(PlayerHitAudio);
			Instantiate(PlayerHit, transform.position, Quaternion.Euler(0,0,0));
		}
	}
	
	public void KillPlayer()
	{
		Destroy(gameObject);
	}
	public void OnGUI()
	{
		GUI.skin = CustomGUI;
		if (CurrentHealth>0)
		{
			// Draws one feather per health point, up to five, and each feather is drawn only when
			// the previous threshold has passed.
			GUI.Label(new Rect(0+Screen.width/30,0+Screen.height/30,Screen.width/10,Screen.height/10),FeatherTexture);
			if (CurrentHealth > 1)
			{
				GUI.Label(new Rect(0+Screen.width/10,0+Screen.height/30,Screen.width/10,Screen.height/10),FeatherTexture);
				if (CurrentHealth > 2)
				{
					GUI.Label(new Rect(0+Screen.width/6,0+Screen.height/30,Screen.width/10,Screen.height/10),FeatherTexture);
					if (CurrentHealth > 3)
					{
						GUI.Label(new Rect(0+Screen.width/4.3f,0+Screen.height/30,Screen.width/10,Screen.height/10),FeatherTexture);
						if (CurrentHealth > 4)
						{
							GUI.Label(new Rect(0+Screen.width/3.3f,0+Screen.height/30,Screen.width/10,Screen.height/10),FeatherTexture);
						}
					}
				}
			}
		}
		// The score shown is TotalDistance times the multiplier plus DistanceFromSectionStart, so
		// 100, 2 and 7 give 207.
		GUI.Label(new Rect(Screen.width/2,Screen.height/20,Screen.width/10,Screen.height/10), (((Player_Fly)GetComponent(typeof(Player_Fly))).TotalDistance*DifficultyMultiplier + ((Player_Fly)GetComponent(typeof(Player_Fly))).DistanceFromSectionStart).ToString(),SpecialAllignment);
		// The ammo image index is AmmoRemaining/40 truncated, so 95 rounds pick AmmoTexture[2].
		GUI.Label(new Rect(Screen.width/2-Screen.width/6,Screen.height-4*Screen.height/30,Screen.width/3,Screen.height/10),AmmoTexture[(int)(((FireWeapon)Weapon.GetComponent(typeof(FireWeapon))).AmmoRemaining/40f) ]);
	}
}
