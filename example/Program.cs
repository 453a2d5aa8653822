// The start: it does the engine's part on the stand-in engine in stubs/. It builds the two scenes
// that Unity would load from its scene files, the menus (0) and the level "proba" (1), then takes
// typed commands, one a line, and prints the screen after each.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	static GUISkin skin;

	public static void Main()
	{
		Scenes();
		Engine.Load(0);
		Frames(5);
		Print();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			var words = line.Trim().Split(' ', 2);
			if (!Do(words[0], words.Length > 1 ? words[1] : ""))
				continue;
			Frames(5);
			if (!Engine.quit)
				Print();
		}
	}

	public static void Scenes()
	{
		Engine.scenes.Add(("menu", Menu));
		Engine.scenes.Add(("proba", Proba));
	}

	static void Menu()
	{
		skin = new GUISkin();
		var main = new GameObject("Main");
		Add<MainMenu>(main, true);
		new GameObject("ChoosePoint");
		Add<MapChooser>(main, false);
		Add<LevelChooser>(main, false);
		Add<TruckChooser>(main, false).trucks = Enumerable.Range(1, 8).Select(i => new GameObject("truck" + i) { active = false }).ToArray();
		Add<Options>(main, false);
		Add<GetPremium>(main, false);
		Add<Loading>(main, false);
		Add<Tester>(main, false);
	}

	static void Proba()
	{
		skin = new GUISkin();
		var main = new GameObject("Main");
		Add<CarInput>(main, true);
		Add<Timer>(main, true);
		Add<WinFail>(main, false);
		Add<Filling>(main, false);
		Add<PauseMenu>(main, false);
		var truck = new GameObject("truck");
		truck.AddComponent(typeof(Collider));
		Add<Life>(truck, true);
		for (int i = 1; i <= 5; i++)
			Add<FinishLevel>(new GameObject("finish" + i), true);
		new GameObject("wall").tag = "dur";
		new GameObject("cone");
		Add<GoRound>(new GameObject("arrow"), true);
	}

	// Wires the behaviour's fields as a scene file would: the scene's skin, a blank texture named
	// as the field, and the component of the object named as the field (Timer's text is on
	// "TimerText"), made where it is missing.
	static T Add<T>(GameObject gameObject, bool enabled) where T : Behaviour
	{
		var behaviour = (T)gameObject.AddComponent(typeof(T));
		behaviour.enabled = enabled;
		foreach (var field in typeof(T).GetFields())
		{
			if (field.FieldType == typeof(GUISkin))
				field.SetValue(behaviour, skin);
			else if (field.FieldType == typeof(Texture2D))
				field.SetValue(behaviour, new Texture2D(256, 256) { name = field.Name });
			else if (field.FieldType.IsSubclassOf(typeof(Component)))
			{
				var partName = field.Name == "text" ? "TimerText" : field.Name;
				var part = GameObject.Find(partName) ?? new GameObject(partName);
				field.SetValue(behaviour, part.GetComponent(field.FieldType) ?? part.AddComponent(field.FieldType));
			}
		}
		return behaviour;
	}

	static void Frames(int count)
	{
		for (int i = 0; i < count && !Engine.quit; i++)
			Engine.Frame();
	}

	static bool Do(string command, string argument)
	{
		switch (command)
		{
			case "click":
				var point = argument.Split(' ');
				var control = GUI.drawn.FirstOrDefault(d => d.text == argument);
				if (point.Length == 2 && float.TryParse(point[0], CultureInfo.InvariantCulture, out var x) && float.TryParse(point[1], CultureInfo.InvariantCulture, out var y))
					Engine.click = new Vector2(x, y);
				else if (control.text != null)
					Engine.click = new Vector2(control.rect.x + control.rect.width / 2, control.rect.y + control.rect.height / 2);
				else
					return Say("not on the screen: " + argument);
				return true;
			case "key":
				if (!Enum.TryParse(argument, out KeyCode key))
					return Say("no such key: " + argument);
				Engine.key = key;
				return true;
			case "wait":
				if (!float.TryParse(argument, CultureInfo.InvariantCulture, out var seconds))
					return Say("not a number of seconds: " + argument);
				Frames((int)Math.Round(seconds / 0.02));
				return true;
			case "hit":
			case "enter":
				var truck = GameObject.Find("truck");
				var target = GameObject.Find(argument);
				if (truck == null || target == null)
					return Say("not active: " + (truck == null ? "truck" : argument));
				if (command == "hit")
					truck.SendMessage("OnCollisionEnter", new Collision { gameObject = target });
				else
					target.SendMessage("OnTriggerEnter", truck.GetComponent(typeof(Collider)));
				return true;
		}
		return Say("commands: click TEXT, click X Y, key NAME, wait SECONDS, hit NAME, enter NAME");
	}

	static bool Say(string message)
	{
		Console.WriteLine(message);
		return false;
	}

	// Every control drawn in the last frame, then the active objects, a GUIText's text beside its
	// object's name.
	static void Print()
	{
		foreach (var (kind, text, rect) in GUI.drawn)
			Console.WriteLine(FormattableString.Invariant($"{kind} \"{text.Replace("\n", "\\n")}\" {rect.x},{rect.y} {rect.width}x{rect.height}"));
		Console.WriteLine("objects: " + string.Join(", ", Engine.objects.Where(o => o.active).Select(o => o.GetComponent(typeof(GUIText)) is GUIText guiText ? o.name + " \"" + guiText.text + "\"" : o.name)));
	}
}
