/*
 * Draws a credits label near the bottom-right corner on every GUI pass.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;

[Serializable]
public class CopyrightInfo : MonoBehaviour
{
	public GUIStyle CustomGUIStyle;

	public CopyrightInfo() : base()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		// Font size follows screen width and is recomputed on every call, so it tracks resizes;
		// for example, 1920 pixels wide gives (int)19.2 = 19.
		this.CustomGUIStyle.fontSize = (int)(Screen.width * 0.01f);
		// The label box is anchored at 80% of the width and 90% of the height, and spans a fifth
		// of each.
		GUI.Label(new Rect(Screen.width * 0.8f, Screen.height * 0.9f, Screen.width * 0.2f, Screen.height * 0.2f), RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, "Phoenix Rush \n All Rights Reserved: Tallgrass Interactive, 2012 \n Publication Rights Held By: \n"), "Alex Marlow , Sam Pennick , Jordan Halvey \n Casey Brandt , Robin Oster"), this.CustomGUIStyle);
	}

	public virtual void Main()
	{
	}
}
