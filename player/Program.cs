// The console host: does the engine's part for the game in src/ (loads scenes, runs frames, takes typed input, prints the screen).
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;

public static class Program
{
	static readonly string ScenesDir = Path.Combine(AppContext.BaseDirectory, "Scenes");
	static bool quit;

	public static int Main(string[] args)
	{
		// Invariant culture makes float.Parse in Run and ToString("0.00") in Print use a dot as
		// the decimal mark on any machine.
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// With --unpaced, commands are taken with a blocking wait, and frames run only while a
		// "wait" is pending, as fast as they can.
		bool paced = !args.Contains("--unpaced");
		// The first argument that does not start with "--" names the prefs file, which is written
		// back only when the loop ends.
		string prefs = args.FirstOrDefault(a => !a.StartsWith("--")) ?? Path.Combine(AppContext.BaseDirectory, "player.prefs");
		Host.LoadPrefs(prefs);
		Host.FrameStep = 1f / 30f;
		Host.SceneLoader = LoadScene;
		Host.OnQuit = () => quit = true;
		Host.OnOpenURL = url => Console.WriteLine("url: " + url);
		com.om.umeng.UMeng.onCall = call => Console.WriteLine("umeng: " + call);
		com.omp.common.PayManager.onCall = call => Console.WriteLine("pay: " + call);

		var commands = new BlockingCollection<string>();
		// A background reader keeps a line that has not yet arrived from stalling paced frames;
		// CompleteAdding at end of input lets the loop quit once the queue drains.
		new Thread(() =>
		{
			string line;
			while ((line = Console.In.ReadLine()) != null)
			{
				commands.Add(line);
			}
			commands.CompleteAdding();
		}) { IsBackground = true }.Start();

		Application.LoadLevel("Welcome");
		float waitUntil = 0f;
		var clock = System.Diagnostics.Stopwatch.StartNew();
		long frame = 0;
		while (!quit)
		{
			// Commands run back to back within one frame until a "wait" moves waitUntil into the
			// future.
			while (!quit && Time.realtimeSinceStartup >= waitUntil)
			{
				string cmd;
				// Paced, TryTake returns at once on an empty queue; unpaced, it blocks and fails
				// only when input has ended.
				if (paced ? !commands.TryTake(out cmd) : !commands.TryTake(out cmd, Timeout.Infinite))
				{
					if (commands.IsCompleted)
					{
						quit = true;
					}
					break;
				}
				waitUntil = Run(cmd.Trim());
			}
			if (quit)
			{
				break;
			}
			Host.Step();
			frame++;
			if (paced)
			{
				// Frame 30 is due at 1000 ms, so at 940 ms elapsed the loop sleeps 60 ms. A late
				// frame gets no sleep, so frames run back to back until the schedule is met again.
				int ahead = (int)(frame * Host.FrameStep * 1000 - clock.ElapsedMilliseconds);
				if (ahead > 0)
				{
					Thread.Sleep(ahead);
				}
			}
		}
		Host.SavePrefs(prefs);
		Console.WriteLine("quit");
		return 0;
	}

	/// <summary>
	/// An unknown name falls back to Track.scene; if that file is missing too, nothing loads.
	/// </summary>
	static void LoadScene(string name)
	{
		Console.WriteLine("scene: " + name);
		string file = Path.Combine(ScenesDir, name + ".scene");
		if (!File.Exists(file))
		{
			file = Path.Combine(ScenesDir, "Track.scene");
		}
		if (File.Exists(file))
		{
			Host.LoadScene(file);
		}
	}

	// Runs one typed command; returns the time until which the next command waits.
	static float Run(string cmd)
	{
		// Splitting at the first space only keeps spaces in the argument: "click Panel/OK Button"
		// gives the path "Panel/OK Button".
		string[] parts = cmd.Split(new[] { ' ' }, 2);
		string arg = parts.Length > 1 ? parts[1].Trim() : "";
		float now = Time.realtimeSinceStartup;
		switch (parts[0])
		{
			case "":
				break;
			case "screen":
				PrintScreen();
				break;
			// click sends OnPress(true), OnPress(false) and OnClick without a touch; press sets a
			// finger down with OnPress(true); release lifts it with OnPress(false).
			case "click":
			case "press":
			case "release":
				GameObject go = FindPath(arg);
				if (go == null)
				{
					Console.WriteLine("no such object: " + arg);
					break;
				}
				if (parts[0] != "click")
				{
					Touch(go, parts[0] == "press");
				}
				if (parts[0] != "release")
				{
					go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
				}
				if (parts[0] != "press")
				{
					go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
				}
				if (parts[0] == "click")
				{
					go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
				}
				break;
			case "back":
				Host.PressEscape();
				break;
			case "tilt":
				Host.Tilt(float.Parse(arg));
				break;
			case "wait":
				// Only "wait" returns a later time; every other command returns now, so the next
				// command runs in the same frame.
				return now + float.Parse(arg);
			case "quit":
				quit = true;
				break;
			default:
				Console.WriteLine("unknown command: " + parts[0]);
				break;
		}
		return now;
	}

	// A press held over frames is also a finger on the screen, where the camera under the object's root shows it.
	static readonly List<GameObject> fingers = new List<GameObject>();

	static void Touch(GameObject go, bool down)
	{
		Camera cam = go.transform.root.GetComponentInChildren<Camera>();
		if (cam == null)
		{
			return;
		}
		// An object's finger index is its place in this list, which never shrinks, so press and
		// release on one object use the same finger.
		if (!fingers.Contains(go))
		{
			fingers.Add(go);
		}
		Vector3 p = cam.WorldToScreenPoint(go.transform.position);
		Input.SetTouch(fingers.IndexOf(go), new Vector2(p.x, p.y), down);
	}

	static IEnumerable<GameObject> Roots()
	{
		return UnityEngine.Object.FindObjectsOfType<Transform>().Where(t => t.parent == null).Select(t => t.gameObject);
	}

	// A path names each object from its root; among siblings of one name, the n-th (from 0) is Name[n].
	static string PathOf(Transform t)
	{
		string name = t.name;
		Transform p = t.parent;
		// Same-named siblings are counted whether active or not, and an index is added only for
		// shared names; for example, the second of two "Item" children is "Item[1]".
		var same = p == null ? Roots().Select(g => g.transform).Where(s => s.name == name).ToList() : Children(p).Where(s => s.name == name).ToList();
		if (same.Count > 1)
		{
			name += "[" + same.IndexOf(t) + "]";
		}
		return p == null ? name : PathOf(p) + "/" + name;
	}

	static IEnumerable<Transform> Children(Transform t)
	{
		for (int i = 0; i < t.childCount; i++)
		{
			yield return t.GetChild(i);
		}
	}

	static GameObject FindPath(string path)
	{
		IEnumerable<Transform> level = Roots().Select(g => g.transform);
		Transform found = null;
		foreach (string part in path.Split('/'))
		{
			string name = part;
			int index = 0;
			// A trailing "[n]" is read as an index only when '[' is not the first character, so
			// "[2]" on its own stays a plain name.
			int open = part.LastIndexOf('[');
			if (part.EndsWith("]") && open > 0)
			{
				name = part.Substring(0, open);
				index = int.Parse(part.Substring(open + 1, part.Length - open - 2));
			}
			// Only active objects match, and the index counts among those matches.
			found = level.Where(t => t.name == name && t.gameObject.activeInHierarchy).Skip(index).FirstOrDefault();
			if (found == null)
			{
				return null;
			}
			level = Children(found);
		}
		return found == null ? null : found.gameObject;
	}

	static void PrintScreen()
	{
		Console.WriteLine("--- " + Application.loadedLevelName);
		foreach (GameObject root in Roots().ToList())
		{
			Print(root.transform);
		}
		Console.WriteLine("---");
	}

	static void Print(Transform t)
	{
		// An inactive object hides its whole subtree.
		if (!t.gameObject.activeInHierarchy)
		{
			return;
		}
		UILabel label = t.GetComponent<UILabel>();
		if (label != null && label.enabled && !string.IsNullOrEmpty(label.text))
		{
			Console.WriteLine("label " + PathOf(t) + ": " + label.text.Replace("\n", " "));
		}
		Collider collider = t.GetComponent<Collider>();
		if (collider != null && collider.enabled)
		{
			Console.WriteLine("button " + PathOf(t));
		}
		// A bar drawn part-filled (a gauge) shows how full it is.
		UIBasicSprite bar = t.GetComponent<UIBasicSprite>();
		if (bar != null && bar.enabled && bar.fillAmount < 1f)
		{
			Console.WriteLine("fill " + PathOf(t) + ": " + bar.fillAmount.ToString("0.00"));
		}
		AudioSource audio = t.GetComponent<AudioSource>();
		if (audio != null && audio.enabled && audio.isPlaying)
		{
			Console.WriteLine("sound " + PathOf(t) + ": playing");
		}
		foreach (Transform c in Children(t).ToList())
		{
			Print(c);
		}
	}
}
