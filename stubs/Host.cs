// Stand-in for the Unity player that hosts the scripts, not Unity's own code: the scenes in build
// order, the frame loop, coroutines and messages, and the player's typed commands (the hands
// and eyes of the person playing). See README.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal const float Step = 0.02f;

		static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();

		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		static readonly List<Routine> routines = new List<Routine>();

		internal static List<GameObject> objects = new List<GameObject>();

		internal static readonly List<Object> doomed = new List<Object>();

		internal static TextWriter output = Console.Out;

		internal static string nextScene;

		internal static bool quit;

		internal static int frame;

		internal static int levelFrame;

		sealed class Routine
		{
			public MonoBehaviour owner;

			public IEnumerator body;

			public string callback;

			public object wait;

			public int frame;

			public float until;
		}

		/// <summary>Adds a scene to the build order, or rebuilds one of that name.</summary>
		public static void Scene(string name, Action build)
		{
			Host.scenes.RemoveAll(s => s.name == name);
			Host.scenes.Add((name, build));
		}

		internal static string SceneName(int index) => Host.scenes[index].name;

		/// <summary>Takes an object and its children out of the scene: a prefab to clone.</summary>
		public static GameObject Prefab(GameObject prefab)
		{
			Host.objects.Remove(prefab);
			foreach (Transform child in prefab.transform)
			{
				Host.Prefab(child.gameObject);
			}
			return prefab;
		}

		/// <summary>Loads the scene, then plays each command of the input until it ends or the game quits.</summary>
		public static void Run(string scene, TextReader input, TextWriter output)
		{
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			Host.output = output;
			Host.objects.Clear();
			Host.doomed.Clear();
			Host.routines.Clear();
			Physics.Reset();
			Input.held.Clear();
			Input.down.Clear();
			Input.up.Clear();
			Input.axes.Clear();
			Input.mousePosition = Vector3.zero;
			GUI.skin = null;
			GUI.shown.Clear();
			Host.quit = false;
			Host.frame = 0;
			Host.Load(scene);
			for (string line = input.ReadLine(); line != null && !Host.quit; line = input.ReadLine())
			{
				Host.Command(line.Trim());
			}
		}

		static void Command(string line)
		{
			int space = line.IndexOf(' ');
			string verb = space < 0 ? line : line.Substring(0, space);
			string argument = space < 0 ? string.Empty : line.Substring(space + 1).Trim();
			switch (verb)
			{
				case "wait":
					for (int n = (int)Math.Round(float.Parse(argument) / Host.Step); n > 0 && !Host.quit; n--)
					{
						Host.Frame();
					}
					break;
				case "hold":
					Input.Hold(argument);
					break;
				case "release":
					Input.Release(argument);
					break;
				case "press":
					Input.Hold(argument);
					Host.Frame();
					Input.Release(argument);
					break;
				case "axis":
					int cut = argument.LastIndexOf(' ');
					Input.axes[argument.Substring(0, cut)] = float.Parse(argument.Substring(cut + 1));
					break;
				case "mouse":
					string[] xy = argument.Split(' ', StringSplitOptions.RemoveEmptyEntries);
					Input.mousePosition = new Vector3(float.Parse(xy[0]), float.Parse(xy[1]), 0f);
					break;
				case "click":
					GUI.clicked = argument;
					Host.Frame();
					break;
				case "type":
					GUI.typed = argument;
					Host.Frame();
					break;
				case "show":
					GUI.shown.ForEach(Host.output.WriteLine);
					break;
				case "objects":
					foreach (GameObject o in Host.objects)
					{
						Host.output.WriteLine("{0} tag={1} at {2} [{3}]", o.name, o.tag, o.transform.position, string.Join(", ", o.components.OfType<MonoBehaviour>().Select(b => b.GetType().Name)));
					}
					break;
				default:
					if (line.Length > 0 && !line.StartsWith("#"))
					{
						Host.output.WriteLine("[?] unknown command: " + line);
					}
					break;
			}
		}

		/// <summary>Everything but the objects kept through loads goes; then the scene's builder runs.</summary>
		static void Load(string name)
		{
			foreach (GameObject o in Host.objects.ToArray())
			{
				if (!o.transform.root.gameObject.keep)
				{
					Host.Kill(o);
				}
			}
			Host.nextScene = null;
			Host.levelFrame = Host.frame;
			Host.output.WriteLine("[scene] " + name);
			Host.scenes.Find(s => s.name == name).build();
		}

		/// <summary>One frame, in Unity's order.</summary>
		static void Frame()
		{
			for (List<MonoBehaviour> fresh = Host.Scripts(false); fresh.Count > 0; fresh = Host.Scripts(false))
			{
				foreach (MonoBehaviour script in fresh)
				{
					script.started = true;
					Host.Begin(script, "Main", Host.Call(script, "Main", null));
					Host.Begin(script, "Start", Host.Call(script, "Start", null));
				}
			}
			Host.Each("FixedUpdate");
			Physics.Step();
			Host.Resume(true);
			Host.Each("Update");
			Host.Resume(false);
			Host.Each("LateUpdate");
			GUI.drawn = new List<string>();
			Host.Each("OnGUI");
			GUI.shown = GUI.drawn;
			GUI.clicked = null;
			GUI.typed = null;
			foreach (Object o in Host.doomed.ToArray())
			{
				if (o is GameObject gameObject)
				{
					Host.Kill(gameObject);
				}
				else if (o is Component part)
				{
					part.gameObject.components.Remove(part);
					part.destroyed = true;
				}
			}
			Host.doomed.Clear();
			Host.frame++;
			Input.down.Clear();
			Input.up.Clear();
			if (Host.nextScene != null)
			{
				Host.Load(Host.nextScene);
			}
		}

		static void Kill(GameObject o)
		{
			foreach (Transform child in o.transform)
			{
				Host.Kill(child.gameObject);
			}
			o.destroyed = true;
			o.components.ForEach(part => part.destroyed = true);
			Host.objects.Remove(o);
			Host.routines.RemoveAll(r => r.owner.destroyed);
		}

		static List<MonoBehaviour> Scripts(bool started) => Host.objects.SelectMany(o => o.components).OfType<MonoBehaviour>().Where(b => b.enabled && b.started == started).ToList();

		static void Each(string callback)
		{
			foreach (MonoBehaviour script in Host.Scripts(true))
			{
				if (script.enabled)
				{
					Host.Call(script, callback, null);
				}
			}
		}

		/// <summary>Sends a message to each script of the object.</summary>
		internal static void Send(GameObject target, string message, object argument)
		{
			foreach (Component part in target.components.ToArray())
			{
				if (part is MonoBehaviour)
				{
					Host.Call(part, message, argument);
				}
			}
		}

		/// <summary>
		/// Calls the method of that name, public or not, with the argument where it takes one. An
		/// exception is printed as Unity's console shows it, and the frame goes on.
		/// </summary>
		internal static object Call(Component target, string name, object argument)
		{
			Type type = target.GetType();
			if (!Host.methods.TryGetValue((type, name), out MethodInfo method))
			{
				Host.methods[(type, name)] = method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			}
			try
			{
				return method?.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { argument });
			}
			catch (TargetInvocationException e)
			{
				Host.Error(e.InnerException, type.Name + "." + name);
				return null;
			}
		}

		static void Error(Exception e, string where) => Host.output.WriteLine("[error] {0}: {1} ({2})", e.GetType().Name, e.Message, where);

		/// <summary>A callback that returns IEnumerator runs as a coroutine, at once to its first yield.</summary>
		static void Begin(MonoBehaviour owner, string callback, object result)
		{
			if (result is IEnumerator body)
			{
				Host.Advance(new Routine { owner = owner, body = body, callback = callback });
			}
		}

		static void Advance(Routine routine)
		{
			Host.routines.Remove(routine);
			try
			{
				if (!routine.body.MoveNext())
				{
					return;
				}
			}
			catch (Exception e)
			{
				Host.Error(e, routine.owner.GetType().Name + "." + routine.callback);
				return;
			}
			routine.wait = routine.body.Current;
			routine.frame = Host.frame;
			routine.until = routine.wait is WaitForSeconds delay ? Time.time + delay.seconds : 0f;
			Host.routines.Add(routine);
		}

		/// <summary>
		/// After the physics step, the coroutines waiting on it; after Update, those waiting on a
		/// later frame or on their seconds.
		/// </summary>
		static void Resume(bool fixedStep)
		{
			foreach (Routine routine in Host.routines.ToArray())
			{
				bool onStep = routine.wait is WaitForFixedUpdate;
				if (fixedStep ? onStep : !onStep && routine.frame < Host.frame && Time.time >= routine.until)
				{
					Host.Advance(routine);
				}
			}
		}
	}
}
