using System;
using UnityEngine;

/// <summary>
/// The host's part of the game: the scenes in build order, with their objects, prefabs and
/// inspector values. Textures and clips are blank placeholders with a name.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Host.Scene("Example Demo", () => { });
		Host.Scene("Wall Type Showcase", () => { });
		Host.Scene("Disclaimer", Scenes.BuildDisclaimer);
		Host.Scene("Menu", Scenes.BuildMenu);
		Host.Scene("RunJumpShoot", () => { });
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
}
