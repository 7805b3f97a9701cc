/*
 * Turns its particle emitter on while the Player-tagged object is near it. The player's x must be
 * between 0 and DetectRange units below this object's x, and the player's y must be within
 * DetectHeight of this object's y. Start reads both limits from the GameAtts file; if the file is
 * absent or short, they stay 0 and the emitter never turns on.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;

[Serializable]
public class ProximityEmitter : MonoBehaviour
{
	private GameObject Player;

	private float DetectRange;

	private float DetectHeight;

	private string GameAtts;

	private string Dud;

	private UnityScript.Lang.Array GameAttsArray;

	public ProximityEmitter() : base()
	{
		this.GameAttsArray = new UnityScript.Lang.Array();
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
		if (this.GameAttsArray.Count > 18)
		{
			this.DetectRange = UnityScript.Lang.UnityBuiltins.parseFloat(RuntimeServices.op_Addition(string.Empty, this.GameAttsArray[17]));
			this.DetectHeight = UnityScript.Lang.UnityBuiltins.parseFloat(RuntimeServices.op_Addition(string.Empty, this.GameAttsArray[18]));
		}
		this.Player = GameObject.FindWithTag("Player");
	}

	public virtual void Update()
	{
		if (this.Player != null)
		{
			float offsetX = this.transform.position.x - this.Player.transform.position.x;
			float offsetY = this.transform.position.y - this.Player.transform.position.y;
			// For example, with range 5 and height 2, a player 3 units to the lower-x side and 1
			// unit below triggers emission, but one on the higher-x side does not.
			if (offsetX < this.DetectRange && offsetX > 0f && offsetY < this.DetectHeight && offsetY > -this.DetectHeight)
			{
				this.particleEmitter.emit = true;
			}
			else
			{
				this.particleEmitter.emit = false;
			}
		}
		// Searches again every frame until a Player exists, so a player spawned later is still
		// picked up.
		if (this.Player == null)
		{
			this.Player = GameObject.FindWithTag("Player");
		}
	}

	public virtual void Main()
	{
	}
}
