/*
 * Keeps its GameObject alive across scene loads by marking it again on every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class DoNotDestroyOnLoad : MonoBehaviour
{
	public DoNotDestroyOnLoad() : base()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		UnityEngine.Object.DontDestroyOnLoad(this.gameObject);
	}

	public virtual void Main()
	{
	}
}
