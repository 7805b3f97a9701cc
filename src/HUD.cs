/*
 * Covers the screen with a backdrop texture for the first 5 seconds after a level loads.
 */
using System;
using UnityEngine;

[Serializable]
public class HUD : MonoBehaviour
{
	public Texture2D backDrop1;

	public bool controlOn;

	public int Timer;

	public HUD() : base()
	{
		this.controlOn = true;
	}

	public virtual void Update()
	{
		// Counts whole seconds since the level loaded; once it reaches 5, controlOn is never set
		// back to true.
		this.Timer = (int)Time.timeSinceLevelLoad;
		if (this.Timer >= 5)
		{
			this.controlOn = false;
		}
	}

	public virtual void OnGUI()
	{
		if (this.controlOn)
		{
			GUIStyle backdropStyle = new GUIStyle();
			backdropStyle.normal.background = this.backDrop1;
			GUI.Label(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, backdropStyle);
		}
	}

	public virtual void Main()
	{
	}
}
