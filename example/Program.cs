using System;
using UnityEngine;

/// <summary>
/// The start: dotnet run --project example -- [SCENE]. Loads the scene (Disclaimer by default)
/// and plays the commands read from standard input.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		Scenes.Register();
		Host.Run(args.Length > 0 ? args[0] : "Disclaimer", Console.In, Console.Out);
	}
}
