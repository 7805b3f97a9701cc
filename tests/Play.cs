using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in engine is one per process: tests play one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the example's scenes with the start's commands, in a working directory of its own that
/// holds a copy of the game's data files.
/// </summary>
public abstract class Play : IDisposable
{
	readonly string home = Directory.GetCurrentDirectory();

	readonly string scratch = Directory.CreateTempSubdirectory().FullName;

	protected Play()
	{
		string data = AppContext.BaseDirectory;
		while (!Directory.Exists(Path.Combine(data, "Phoenix Rush_Data")))
		{
			data = Path.GetDirectoryName(data.TrimEnd('/'));
		}
		Directory.CreateDirectory(Path.Combine(this.scratch, "Phoenix Rush_Data"));
		foreach (string file in Directory.GetFiles(Path.Combine(data, "Phoenix Rush_Data")))
		{
			File.Copy(file, Path.Combine(this.scratch, "Phoenix Rush_Data", Path.GetFileName(file)));
		}
		Directory.SetCurrentDirectory(this.scratch);
	}

	public void Dispose()
	{
		Directory.SetCurrentDirectory(this.home);
		Directory.Delete(this.scratch, true);
	}

	/// <summary>Everything printed while the commands play, one line each.</summary>
	protected static string Run(string scene, params string[] commands)
	{
		Scenes.Register();
		StringWriter printed = new StringWriter();
		Host.Run(scene, new StringReader(string.Join("\n", commands)), printed);
		return printed.ToString();
	}

	protected static string Data(string name) => File.ReadAllText(Path.Combine("Phoenix Rush_Data", name));

	/// <summary>Writes GameAtts as Easy with the values of those indexes changed.</summary>
	protected static void Settings(params (int index, float value)[] changes)
	{
		string[] lines = Data("Easy").Split('\n');
		foreach ((int index, float value) in changes)
		{
			lines[2 * index + 1] = value.ToString(CultureInfo.InvariantCulture);
		}
		File.WriteAllText(Path.Combine("Phoenix Rush_Data", "GameAtts"), string.Join("\n", lines));
	}

	/// <summary>Writes GameAtts as Easy with a set of changes, then some more.</summary>
	protected static void Settings((int index, float value)[] basis, params (int index, float value)[] changes) => Settings(basis.Concat(changes).ToArray());

	/// <summary>The scripts of that type in the scene now.</summary>
	protected static List<T> All<T>() where T : Component => Host.objects.Select(o => o.GetComponent<T>()).Where(c => c != null).ToList();

	protected static int Count(string printed, string line) => printed.Split('\n').Count(l => l == line);
}
