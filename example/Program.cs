/*
 * Drives the game from standard input. Main starts the scenes through Scenes.Start, then reads one
 * line at a time until input ends or Host.quit is set. It skips blank lines and lines that begin
 * with #, echoes each remaining line after "> " and passes it to Command. Command splits the line
 * on spaces and switches on the first word. Find and Argument turn the other words into a scene
 * object and a message argument, and Show prints the visible labels and the active screens.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
	/// <summary>
	/// Does the host's part: builds scene 0, then reads typed commands, one a line, and prints what
	/// the game prints. End of input or Application.Quit ends it.
	/// </summary>
	public static class Program
	{
		public static void Main()
		{
			Scenes.Start();
			string line;
			// Host.quit is checked before each read, so a quit raised by the previous command ends
			// the loop before another line is read.
			while (!Host.quit && (line = Console.ReadLine()) != null)
			{
				line = line.Trim();
				if (line.Length == 0 || line.StartsWith("#")) continue;
				Console.WriteLine("> " + line);
				Command(line);
			}
		}

		public static void Command(string line)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			switch (words[0])
			{
				case "wait": Host.Run(float.Parse(words[1], CultureInfo.InvariantCulture)); break;
				case "tap":
					if (words.Length > 3) Find(words[1])?.SendMessage(words[2], Argument(words[3]));
					else Find(words[1])?.SendMessage(words[2]);
					break;
				case "on": Find(words[1])?.SetActive(true); break;
				case "off": Find(words[1])?.SetActive(false); break;
				case "key": Host.Press(Enum.Parse<KeyCode>(words[1])); Host.Step(); break;
				case "online":
					Application.internetReachability = bool.Parse(words[1]) ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
					break;
				case "show": Show(); break;
				default: Console.WriteLine("unknown command: " + words[0]); break;
			}
		}

		static object Argument(string word)
		{
			// The parses are tried in this order: "3" gives int 3, "2.5" gives float 2.5, "true"
			// gives bool true, and "abc" stays a string.
			if (int.TryParse(word, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) return i;
			if (float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out float f)) return f;
			if (bool.TryParse(word, out bool b)) return b;
			return word;
		}

		/// <summary>The scene object of that name, an active one first.</summary>
		public static GameObject Find(string name)
		{
			// true sorts before false, so an active match wins; OrderByDescending is stable, so
			// among equals the one earliest in Host.objects is returned.
			GameObject found = Host.objects.Where(g => g.name == name).OrderByDescending(g => g.activeInHierarchy).FirstOrDefault();
			if (found == null) Console.WriteLine("no object named " + name);
			return found;
		}

		static void Show()
		{
			foreach (GameObject go in Host.objects.ToArray())
			{
				Text text = go.GetComponent<Text>();
				if (text != null && text.text.Length > 0 && (go.activeInHierarchy || Host.IsPlaceholder(go))) Console.WriteLine(go.name + ": " + text.text);
			}
			Console.WriteLine("on screen: " + string.Join(", ", Host.objects.Where(g => Scenes.IsScreen(g) && g.activeInHierarchy).Select(g => g.name)));
		}
	}
}
