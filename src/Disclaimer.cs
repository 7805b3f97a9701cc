/*
 * Shows a full-screen notice with a live countdown and loads the Menu scene after 10 seconds, or
 * loads RunJumpShoot on the second Jump press.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;

[Serializable]
public class Disclaimer : MonoBehaviour
{
	public GUISkin mytestgui;

	public float BuildNum;

	public int TimeAtStart;

	public bool HitOnce;

	public Disclaimer() : base()
	{
	}

	public virtual void Start()
	{
		// The start time is truncated to whole seconds, so the switch can come up to a second
		// before 10 real seconds have passed.
		this.TimeAtStart = (int)Time.time;
	}

	public virtual void Update()
	{
		if (Time.time - this.TimeAtStart > 10f)
		{
			Application.LoadLevel("Menu");
		}
		// This runs before HitOnce is set below, so the first Jump press only arms the flag and a
		// later press loads the level.
		if (Input.GetButtonDown("Jump") && this.HitOnce)
		{
			Application.LoadLevel("RunJumpShoot");
		}
		if (Input.GetButtonDown("Jump"))
		{
			this.HitOnce = true;
		}
	}

	public virtual void OnGUI()
	{
		GUI.skin = this.mytestgui;
		// The countdown shows 10 minus the elapsed time, rounded; for example, 3.4 s elapsed gives
		// 6.6, shown as 7.
		GUI.Box(new Rect(0f, 0f, Screen.width, Screen.height), RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("What follows is a pre-distribution build of the game Pheniox ", "Rush by Tallgrass Interactive. \n This build is intended only for testing purposes, and as such should not be "), "freely distributed in whole or part to any third partys without the express written permission of our development "), "team. \n No warranty, express or implied is given with this product, and it is to be used at your own risk."), "\n Thankyou for taking the time to test our game, \n Tallgrass Interactive Dev"), "\n \n \n Build Number: "), this.BuildNum), "\n \n \n Build will start in: "), Mathf.Round(10f - (Time.time - this.TimeAtStart))));
	}

	public virtual void Main()
	{
	}
}
