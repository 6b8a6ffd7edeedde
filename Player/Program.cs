// The host's part, as the Unity player does it: the screen size, the first scene, the frame loop (30 frames a second).
// Commands on stdin, one a line, each run between two frames (for runs and tests):
//   click PATH [X Y]   taps the object (path as GameObject.Find takes it; a hidden object is found too, for labels),
//                      the mouse at screen position X Y when given (a map click); only an active one whose collider
//                      is enabled, as NGUI's camera hits it (else "? PATH")
//   label PATH   prints the text of its label
//   labels PATH  prints each active label under the object, one a line: its path from PATH, its text
//   a path step may end in #N: the N-th (from 0) object of that name under its parent (cell002/mybutton#1)
//   input PATH TEXT   types TEXT into its input field
//   frames N     lets N frames pass before the next command
//   quit         (also at the end of stdin)
// usage: Player [server host:port (default 127.0.0.1:8001)] [screen width height (default 960 640)]
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngineInternal;

namespace Player
{
	public static class Program
	{
		static void Main(string[] args)
		{
			if (args.Length > 0) ServerConfig.localServer = args[0];
			Screen.width = args.Length > 2 ? int.Parse(args[1]) : 960;
			Screen.height = args.Length > 2 ? int.Parse(args[2]) : 640;
			BlockingCollection<string> commands = new BlockingCollection<string>();
			new Thread(() =>
			{
				for (string line; (line = Console.ReadLine()) != null;) commands.Add(line);
				commands.Add("quit");
			}) { IsBackground = true }.Start();
			Scenes.start();
			for (int wait = 0; ; Thread.Sleep(33))
			{
				if (wait > 0) wait--;
				else if (commands.TryTake(out string line)) wait = run(line);
				EngineLoop.Step(1 / 30f);
			}
		}

		/// <summary>Runs one command; gives the frames to let pass before the next.</summary>
		public static int run(string line)
		{
			string[] words = line.Trim().Split(new[] { ' ' }, 3);
			GameObject go = words.Length > 1 ? find(words[1]) : null;
			switch (words[0])
			{
				case "quit": Environment.Exit(0); break;
				case "frames": return int.Parse(words[1]);
				case "click" when go != null && go.activeInHierarchy && go.GetComponent<Collider>()?.enabled == true:
					if (words.Length > 2) Input.mousePosition = new Vector3(float.Parse(words[2].Split(' ')[0]), float.Parse(words[2].Split(' ')[1]), 0);
					UICamera.Click(go);
					break;
				case "label" when go != null: Console.WriteLine(words[1] + ": " + go.GetComponent<UILabel>()?.text); break;
				case "labels" when go != null:
					foreach (UILabel label in go.GetComponentsInChildren<UILabel>())
						Console.WriteLine(pathOf(label.transform, go.transform, words[1]) + ": " + label.text);
					break;
				case "input" when go != null: go.GetComponent<UIInput>().value = words.Length > 2 ? words[2] : ""; break;
				case "": break;
				default: Console.WriteLine("? " + line); break;
			}
			return 0;
		}

		/// <summary>The object at path ("name/child#1/..."): an active one as GameObject.Find gives it, else a hidden one.</summary>
		public static GameObject find(string path)
		{
			GameObject go = path.Contains('#') ? null : GameObject.Find(path), hidden = null;
			string[] steps = path.Split('/');
			foreach (GameObject g in Resources.FindObjectsOfTypeAll(typeof(GameObject)))
			{
				Transform t = g.transform;
				for (int i = 0; t != null && i < steps.Length; i++)
				{
					string[] step = steps[i].Split('#');
					int n = step.Length > 1 ? int.Parse(step[1]) : 0;
					if (i == 0) t = t.name == step[0] && (step.Length == 1 || sameNamed(t).IndexOf(t) == n) ? t : null;
					else t = t.Cast<Transform>().Where(c => c.name == step[0]).ElementAtOrDefault(n);
				}
				if (go == null && t != null && t.gameObject.activeInHierarchy) go = t.gameObject;
				if (hidden == null && t != null) hidden = t.gameObject;
			}
			return go ?? hidden;
		}

		static List<Transform> sameNamed(Transform t) => (t.parent != null ? t.parent.Cast<Transform>() : new[] { t }).Where(c => c.name == t.name).ToList();

		// a label's path from the object PATH names, with #N where its name repeats under its parent
		static string pathOf(Transform t, Transform top, string path)
		{
			if (t == top) return path;
			List<Transform> named = sameNamed(t);
			return pathOf(t.parent, top, path) + "/" + t.name + (named.Count > 1 ? "#" + named.IndexOf(t) : "");
		}
	}
}
