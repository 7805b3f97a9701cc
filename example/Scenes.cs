using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The host's part of the game: the scenes in build order, with their objects, prefabs and
/// inspector values. Textures and clips are blank placeholders with a name.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Host.Scene("Example Demo", Scenes.BuildExampleDemo);
		Host.Scene("Wall Type Showcase", Scenes.BuildWallTypeShowcase);
		Host.Scene("Disclaimer", Scenes.BuildDisclaimer);
		Host.Scene("Menu", Scenes.BuildMenu);
		Host.Scene("RunJumpShoot", Scenes.BuildRunJumpShoot);
	}

	static GameObject Make(string name, Vector3 position, params Type[] parts)
	{
		GameObject made = new GameObject(name);
		made.transform.position = position;
		foreach (Type part in parts)
		{
			made.AddComponent(part);
		}
		return made;
	}

	static Texture2D Picture(string name) => new Texture2D { name = name };

	static Texture2D[] Pictures(string name, int count) => Enumerable.Range(0, count).Select(n => Scenes.Picture(name + n)).ToArray();

	static AudioClip Sound(string name) => new AudioClip { name = name };

	/// <summary>A box collider of that scale, solid or a trigger.</summary>
	static GameObject Shape(GameObject made, Vector3 scale, bool trigger)
	{
		made.transform.localScale = scale;
		made.AddComponent<BoxCollider>().isTrigger = trigger;
		return made;
	}

	/// <summary>A particle effect that emits at once, hits nothing, and goes.</summary>
	static GameObject Effect(string name, params Type[] parts)
	{
		GameObject effect = Host.Prefab(Scenes.Make(name, Vector3.zero, parts));
		effect.GetComponent<ParticleEmitter>().minEnergy = 0.2f;
		return effect;
	}

	/// <summary>
	/// A wall to shoot apart into bricks against a backstop, an orbiting camera, a flying bird, the
	/// score file.
	/// </summary>
	static void BuildExampleDemo()
	{
		Scenes.Make("Interface", Vector3.zero, typeof(Interface));
		GameObject wall = Scenes.Shape(Scenes.Make("Wall", Vector3.zero, typeof(Rigidbody), typeof(DestructionManager)), new Vector3(4f, 2f, 0.5f), false);
		wall.rigidbody.mass = 5f;
		for (int point = 0; point < 8; point++)
		{
			Scenes.Make("Point", new Vector3(point % 4 - 1.5f, point / 4 - 0.5f, 0f)).transform.parent = wall.transform;
		}
		GameObject brick = Scenes.Shape(Scenes.Make("Brick", Vector3.zero, typeof(Rigidbody)), new Vector3(1f, 1f, 0.5f), false);
		wall.GetComponent<DestructionManager>().replacer = Host.Prefab(brick);
		GameObject camera = Scenes.Make("Main Camera", new Vector3(0f, 0f, -10f), typeof(Camera), typeof(Gun), typeof(MouseOrbit));
		camera.GetComponent<MouseOrbit>().target = wall.transform;
		Scenes.Make("Bird", new Vector3(-8f, 5f, 0f), typeof(PlayerMove), typeof(Animation));
		Scenes.Make("Score", Vector3.zero, typeof(Score_Tracker_Example));
		Scenes.Shape(Scenes.Make("Backstop", new Vector3(0f, 0f, 4f)), new Vector3(8f, 6f, 0.5f), false);
	}

	/// <summary>
	/// A wall of sleeping bricks to shoot at, and a character that walks the floor tiles,
	/// stepping up dust and sound, and pushes a crate.
	/// </summary>
	static void BuildWallTypeShowcase()
	{
		Scenes.Make("Interface", Vector3.zero, typeof(Interface));
		GameObject camera = Scenes.Make("Main Camera", new Vector3(-4f, 1.5f, -4f), typeof(Camera), typeof(Gun));
		for (int brick = 0; brick < 12; brick++)
		{
			Scenes.Shape(Scenes.Make("Brick", new Vector3(brick % 4 - 6f, brick / 4 + 0.5f, 6f), typeof(Rigidbody), typeof(RB_Sleep)), Vector3.one, false);
		}
		GameObject character = Scenes.Make("Character", new Vector3(0f, 1f, 0f), typeof(CharacterController), typeof(PlatformerController), typeof(PlatformerPushBodies), typeof(CameraTargetAttributes));
		Scenes.Make("Foot", new Vector3(0f, 0.1f, 0f), typeof(Foot)).transform.parent = character.transform;
		GameObject dust = Scenes.Effect("Dust", typeof(ParticleEmitter), typeof(OneShotParticles), typeof(KillFast));
		AudioClip step = Scenes.Sound("Step");
		for (int tile = 0; tile < 10; tile++)
		{
			GameObject floor = Scenes.Shape(Scenes.Make("Floor", new Vector3(2f * tile, -0.1f, 0f), typeof(CollisionSoundEffect), typeof(CollisionParticleEffect)), new Vector3(2f, 0.2f, 2f), false);
			floor.GetComponent<CollisionSoundEffect>().audioClip = step;
			floor.GetComponent<CollisionParticleEffect>().effect = dust;
		}
		Scenes.Shape(Scenes.Make("Crate", new Vector3(4f, 0.5f, 0f), typeof(Rigidbody)), Vector3.one, false);
		Scenes.Make("ViewPoint", new Vector3(0f, 3f, -8f), typeof(ViewPointHolder)).GetComponent<ViewPointHolder>().ViewPoint = camera;
	}

	static void BuildDisclaimer()
	{
		Scenes.Make("Disclaimer", Vector3.zero, typeof(Disclaimer)).GetComponent<Disclaimer>().BuildNum = 0.9f;
		Scenes.Make("CopyrightInfo", Vector3.zero, typeof(CopyrightInfo));
	}

	/// <summary>Opens on LevelGUI's difficulty page; Menu waits, disabled, for its Go back.</summary>
	static void BuildMenu()
	{
		GameObject tracking = Host.Prefab(Scenes.Make("CameraTrackingObject", Vector3.zero, typeof(DoNotDestroyOnLoad)));
		tracking.tag = "CameraYTrack";
		Menu menu = Scenes.Make("Menu", Vector3.zero, typeof(Menu), typeof(LevelGUI)).GetComponent<Menu>();
		menu.enabled = false;
		menu.backDrop1 = Scenes.Picture("MenuBackdrop");
		menu.WWWTexture = Scenes.Picture("WWW");
		menu.FacebookTexture = Scenes.Picture("Facebook");
		menu.CameraTrackingObject = tracking;
	}

	/// <summary>
	/// The level: MapGen builds it from the prefabs, the HUD shows its backdrop, and a pickup
	/// waits ahead of the start.
	/// </summary>
	static void BuildRunJumpShoot()
	{
		AudioClip hazardDeath = Scenes.Sound("HazardDeath");
		GameObject robotExplode = Scenes.Effect("RobotExplode", typeof(ParticleEmitter), typeof(OneShotParticles), typeof(KillFast));
		GameObject mapGen = Scenes.Make("MapGen", Vector3.zero, typeof(Level_Gen), typeof(Score_Tracker));
		mapGen.tag = "MapGen";
		Level_Gen level = mapGen.GetComponent<Level_Gen>();
		level.Bird = Scenes.BuildBird();
		// Medium's shape of the level, kept when GameAtts is missing or short.
		level.Y_DimensionOfBlock = 10f;
		level.HighBound = 30f;
		level.MinSpacing = 7f;
		level.MaxSeperation = 2.5f;
		// As tall as the block height of the difficulty files.
		level.MapBlock = Host.Prefab(Scenes.Shape(Scenes.Make("MapBlock", Vector3.zero, typeof(Renderer)), new Vector3(1f, 10f, 1f), false));
		level.MapBlock.tag = "Wall";
		level.BackgroundSection = Host.Prefab(Scenes.Make("BackgroundSection", Vector3.zero, typeof(Renderer)));
		level.HazardBarrier = Scenes.Barrier("HazardBarrier", hazardDeath);
		level.HazardHalfBarrier = Scenes.Barrier("HazardHalfBarrier", hazardDeath);
		RobotHazard upDown = Scenes.Robot("HazardUpDown", typeof(RobotHazard)).GetComponent<RobotHazard>();
		upDown.frames = Scenes.Pictures("Robot", 4);
		upDown.HazardDeath = hazardDeath;
		upDown.RobotExplode = robotExplode;
		level.HazardUpDown = upDown.gameObject;
		RobotEnemy follow = Scenes.Robot("HazardFollow", typeof(RobotEnemy), typeof(ProximityEmitter), typeof(ParticleEmitter)).GetComponent<RobotEnemy>();
		follow.gameObject.tag = "Enemy";
		follow.frames = Scenes.Pictures("Robot", 4);
		follow.HazardDeath = hazardDeath;
		follow.RobotExplode = robotExplode;
		// It shoots back, toward the bird coming from behind.
		follow.particleEmitter.emit = false;
		follow.particleEmitter.localVelocity = new Vector3(-20f, 0f, 0f);
		follow.particleEmitter.maxEnergy = 1f;
		level.HazardFollow = follow.gameObject;
		level.EasterEgg = Host.Prefab(Scenes.Make("EasterEgg", Vector3.zero, typeof(GIFSanta), typeof(Renderer)));
		level.EasterEgg.tag = "EasterEgg";
		level.EasterEgg.GetComponent<GIFSanta>().frames = Scenes.Pictures("Santa", 4);
		Scenes.Make("HUD", Vector3.zero, typeof(HUD)).GetComponent<HUD>().backDrop1 = Scenes.Picture("HUDBackdrop");
		Scenes.Shape(Scenes.Make("Pickup", new Vector3(20f, 15f, 0f), typeof(PickupCollectible)), Vector3.one, true);
	}

	/// <summary>The player: Player_Fly and PlayerStats, with the Weapon child that fires forward.</summary>
	static GameObject BuildBird()
	{
		GameObject bird = Scenes.Make("Bird", Vector3.zero, typeof(Player_Fly), typeof(PlayerStats), typeof(Animation), typeof(AudioSource), typeof(SphereCollider), typeof(Rigidbody));
		bird.tag = "Player";
		GameObject weapon = Scenes.Make("Weapon", Vector3.zero, typeof(FireWeapon), typeof(ParticleEmitter));
		weapon.tag = "Weapon";
		weapon.transform.parent = bird.transform;
		ParticleEmitter shots = weapon.GetComponent<ParticleEmitter>();
		shots.emit = false;
		shots.localVelocity = new Vector3(0f, 0f, 30f);
		shots.maxEnergy = 1f;
		Player_Fly fly = bird.GetComponent<Player_Fly>();
		fly.backDrop1 = Scenes.Picture("StartScreen");
		fly.SectionBuffer = 5;
		// Medium's climb and fall, kept when GameAtts is missing or short.
		fly.BaseFallSpeed = 3f;
		fly.BaseRiseSpeed = 3f;
		fly.RiseFallDamp = 0.12f;
		fly.RiseFallMax = 9f;
		PlayerStats stats = bird.GetComponent<PlayerStats>();
		stats.Weapon = weapon;
		stats.FeatherTexture = Scenes.Picture("Feather");
		stats.AmmoTexture = Scenes.Pictures("Ammo", 11);
		stats.PlayerHitAudio = Scenes.Sound("PlayerHit");
		stats.PlayerHit = Scenes.Effect("PlayerHit", typeof(ParticleEmitter), typeof(StopEmittingAfterDelay), typeof(KillFast));
		return Host.Prefab(bird);
	}

	/// <summary>An Enemy trigger that the weapon can shoot away.</summary>
	static GameObject Barrier(string name, AudioClip hazardDeath)
	{
		GameObject barrier = Host.Prefab(Scenes.Shape(Scenes.Make(name, Vector3.zero, typeof(HazardDestroyer), typeof(Renderer)), Vector3.one, true));
		barrier.tag = "Enemy";
		barrier.GetComponent<HazardDestroyer>().HazardDeath = hazardDeath;
		return barrier;
	}

	/// <summary>A robot: a trigger a little smaller than a column, moved by its script.</summary>
	static GameObject Robot(string name, params Type[] parts)
	{
		GameObject robot = Host.Prefab(Scenes.Shape(Scenes.Make(name, Vector3.zero, parts.Append(typeof(Renderer)).Append(typeof(Rigidbody)).ToArray()), Vector3.one * 0.8f, true));
		robot.rigidbody.isKinematic = true;
		return robot;
	}
}
