// The host: plays Unity's part for the game. Builds scene 0 and runs its frame, then reads one
// command a line from standard input (README lists them) and runs one frame after each.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

using LeaderboardServer server = new LeaderboardServer();
Scenes.Start(server.url);
Engine.Frame();
Engine.Frame();
for (string line; (line = Console.ReadLine()) != null && line.Trim() != "quit"; Engine.Frame())
{
	try
	{
		Run(line.Trim());
	}
	catch (Exception e)
	{
		e = e is TargetInvocationException ? e.InnerException : e;
		Console.WriteLine(e.GetType().Name + ": " + e.Message);
	}
}
Engine.Send("OnApplicationQuit");

static void Run(string line)
{
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	switch (words.FirstOrDefault())
	{
		case null:
			break;
		case "open":
		case "close":
			Engine.roots.Single(go => go.name == words[1]).SetActive(words[0] == "open");
			break;
		case "login":
			Facebook.Unity.FB.IsLoggedIn = true;
			PlayerData.playerID = words[1];
			PlayerData.playerName = words[2];
			PlayerData.playerImageURL = words[3];
			break;
		case "frame":
			for (int i = int.Parse(words[1]); i > 0; i--) Engine.Frame();
			break;
		case "pause":
			Engine.Send("OnApplicationPause", true);
			break;
		case "show":
			Show(Engine.roots, 0);
			break;
		default:
			Call(words[0], words.Skip(1).Take(1).ToArray());
			break;
	}
}

// TYPE.METHOD [ARG], as a button's OnClick calls it: on the scene's component of that type, or static.
static void Call(string name, string[] args)
{
	int dot = name.LastIndexOf('.');
	Type type = dot < 0 ? null : typeof(SplashScript).Assembly.GetType(name.Substring(0, dot));
	if (type == null)
	{
		Console.WriteLine("Unknown command or type: " + name);
		return;
	}
	MethodInfo method = type.GetMethods().FirstOrDefault(m => m.Name == name.Substring(dot + 1) && m.GetParameters().Length == args.Length);
	if (method == null)
	{
		Console.WriteLine("No method " + name + " taking " + args.Length + " argument(s)");
		return;
	}
	object target = method.IsStatic ? null : Engine.Objects().Select(go => go.GetComponent(type)).FirstOrDefault(c => c != null);
	if (!method.IsStatic && target == null)
	{
		Console.WriteLine("No " + type.Name + " in the scene");
		return;
	}
	object result = method.Invoke(target, args.Select((a, i) => Convert.ChangeType(a, method.GetParameters()[i].ParameterType)).ToArray());
	if (method.ReturnType != typeof(void)) Console.WriteLine(result);
}

static void Show(IEnumerable<GameObject> level, int depth)
{
	foreach (GameObject go in level.Where(go => go.activeSelf))
	{
		Text text = (Text)go.GetComponent(typeof(Text));
		Console.WriteLine(new string(' ', 2 * depth) + go.name + (text == null ? "" : ": " + text.text));
		Show(go.children, depth + 1);
	}
}
