// The host: does the engine's part, laying out the levels and stepping frames from the lines read from standard input.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Runs the game scripts without an engine. Load builds a level's objects and calls each
/// component's Start by reflection. Step turns one input line into axis, button, click, collision
/// or position changes, then runs one or more frames of 1/60 s. Each frame calls Update, advances
/// the shared coroutines, drops destroyed objects and redraws OnGUI, and only after that loads a
/// level that a script asked for.
/// </summary>
public static class Host
{
	public static List<GameObject> objects = new ();

	public static void Main ()
	{
		Load (0);
		for (string line; (line = Console.ReadLine ()) != null;)
		{
			Step (line);
			Console.WriteLine (Describe ());
		}
	}

	public static GameObject Find (string name) => objects.Find (gameObject => gameObject.name == name);

	static GameObject Add (string name, Vector3 position, params Component[] components)
	{
		// The tag copies the name, so a script that checks a tag sees the object's name.
		var gameObject = new GameObject { name = name, tag = name };
		gameObject.transform.position = position;
		foreach (var component in components)
			gameObject.AddComponent (component);
		objects.Add (gameObject);
		return gameObject;
	}

	static void Call (IEnumerable<GameObject> targets, string method, params object[] arguments)
	{
		// Both lists are copied first, so a method that adds or removes objects or components
		// cannot break the loop. Components that have no public method of that name are skipped.
		foreach (var component in targets.ToList ().SelectMany (gameObject => gameObject.components.ToList ()))
			component.GetType ().GetMethod (method)?.Invoke (component, arguments);
	}

	public static void Load (int level)
	{
		Application.loadedLevel = level;
		// Clearing the pending index keeps Frame from loading this level again on the next frame.
		// Clearing the coroutines stops the old level's routines from running.
		Application.levelToLoad = null;
		objects.Clear ();
		MonoBehaviour.coroutines.Clear ();
		if (level == 0)
			Add ("Title", default, new GuiIntro { credits = new Texture2D () });
		else
		{
			var player = Add ("Player", new Vector3 (0, 0.5f, 0), new Rigidbody (), new Collider (), new PlayerMovement ());
			Add ("Camera", default, new ObjectFollow { Player = player.transform, distance = new Vector3 (0, 3, -6), isCam = true });
			Add ("Bumper", new Vector3 (0, 0, 3), new Renderer (), new CubeBumper { textures = [new Texture2D (), new Texture2D ()] });
			Add ("FallingCube", new Vector3 (0, 0, 6), new Renderer (), new CubeFalling { textures = [new Texture2D (), new Texture2D ()] });
			Add ("Deadzone", default, new Collider { isTrigger = true }, new Deadzone ());
			Add ("Goal", new Vector3 (0, 0, 10), new Congratulation { levelSelect = level + 1 });
			Add ("Menu", default, new Replay { level = level });
		}
		Call (objects, "Start");
	}

	static void Hit (string name)
	{
		var player = Find ("Player");
		var other = Find (name);
		if (player == null || other == null)
			Console.WriteLine ($"no {name} to hit");
		else if (other.GetComponent (typeof (Collider)) is Collider { isTrigger: true })
			Call ([other], "OnTriggerEnter", player.GetComponent (typeof (Collider)));
		else
		{
			Call ([player], "OnCollisionEnter", new Collision { gameObject = other });
			Call ([other], "OnCollisionEnter", new Collision { gameObject = player });
		}
	}

	public static void Step (string line)
	{
		var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		var frames = 1;
		for (var index = 0; index < words.Length; index++)
		{
			switch (words[index])
			{
				case "up": Input.axes["Vertical"] = 1; break;
				case "down": Input.axes["Vertical"] = -1; break;
				case "right": Input.axes["Horizontal"] = 1; break;
				case "left": Input.axes["Horizontal"] = -1; break;
				case "jump": Input.buttonsDown.Add ("Jump"); break;
				// The rest of the line is the button text, so "click Next Level" sets "Next Level"
				// and ends the parsing.
				case "click": GUI.clicked = string.Join (" ", words.Skip (index + 1)); index = words.Length; break;
				case "hit": Hit (words[++index]); break;
				case "at": Find ("Player")?.transform.position = new Vector3 (float.Parse (words[++index]), float.Parse (words[++index]), float.Parse (words[++index])); break;
				// Seconds become frames at 60 per second, so "wait 0.5" gives 30 frames.
				case "wait": frames = (int) (float.Parse (words[++index]) * 60); break;
			}
		}
		for (var frame = 0; frame < frames; frame++)
		{
			Frame ();
			// Axes, buttons and clicks are cleared after each frame, so they act only on the first
			// of the frames a line runs.
			Input.axes.Clear ();
			Input.buttonsDown.Clear ();
			GUI.clicked = null;
		}
	}

	static void Frame ()
	{
		Time.deltaTime = Time.timeScale / 60;
		Call (objects, "Update");
		foreach (var routine in MonoBehaviour.coroutines.ToList ())
		{
			// A routine waiting on WaitForSeconds counts its seconds down by deltaTime and resumes
			// in the frame where they reach zero or less. Routines started during this loop are
			// not in the copy, so they next advance on the following frame.
			if (routine.Current is WaitForSeconds wait && (wait.seconds -= Time.deltaTime) > 0)
				continue;
			if (!routine.MoveNext ())
				MonoBehaviour.coroutines.Remove (routine);
		}
		objects.RemoveAll (gameObject => gameObject.destroyed);
		GUI.drawn.Clear ();
		Call (objects, "OnGUI");
		if (Application.levelToLoad is int level)
			Load (level);
	}

	public static string Describe ()
	{
		var player = Find ("Player");
		var playerState = player == null ? "" : $"; facing {player.transform.eulerAngles}, velocity {((Rigidbody) player.GetComponent (typeof (Rigidbody))).velocity}";
		return $"level {Application.loadedLevel}: {string.Join (", ", objects.Select (gameObject => $"{gameObject.name} {gameObject.transform.position}"))}{playerState}; drawn: {string.Join (", ", GUI.drawn)}";
	}
}
