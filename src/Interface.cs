/*
 * Two buttons at the top left load build scene 0 or scene 1.
 */
using System;
using UnityEngine;

[Serializable]
public class Interface : MonoBehaviour
{
	public Interface() : base()
	{
	}

	public virtual void OnGUI()
	{
		if (GUI.Button(new Rect(5f, 5f, 140f, 55f), "Example Demo"))
		{
			Application.LoadLevel(0);
		}
		if (GUI.Button(new Rect(155f, 5f, 140f, 55f), "Wall Type Showcase"))
		{
			Application.LoadLevel(1);
		}
	}

	public virtual void Main()
	{
	}
}
