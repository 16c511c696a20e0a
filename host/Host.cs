// The start: plays the Unity engine's part for the game's scripts. It builds each scene from its
// scripts' public fields, as Unity's inspector would fill them, runs frames of 1/60 s, takes one
// typed command a line and prints what changed on the screen after each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using UnityEngine;

public class Host
{
	const float frameLength = 1f / 60f;

	// The scripts of each scene by build index: 0 the menu; 2 forest, 3 desert and 4 city, one race
	// scene built the same way for each track.
	static readonly Type[] menu = { typeof(MainMenu), typeof(FBHandler), typeof(AdmobInterstitial) };
	static readonly Type[] race = { typeof(General), typeof(RaceStart), typeof(RaceEnd), typeof(ManualGears) };
	static readonly string[] trackNames = { "menu", "", "forest", "desert", "city" };

	Dictionary<string, GameObject> objects;
	HashSet<MonoBehaviour> started;
	Dictionary<(GameObject, string), string> screen;
	static Dictionary<FieldInfo, object> firstValues;

	public static void Main()
	{
		Host host = new Host(Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.json");
		string line;
		while(!host.quit && (line = Console.ReadLine()) != null)
			host.Command(line);
	}

	/// <summary>
	/// Starts the game as a new process would: the game's statics fresh, the saved game read from
	/// saveFile, scene 0 loaded and its first frame run.
	/// </summary>
	public Host(string saveFile)
	{
		ResetStatics();
		PlayerPrefs.Open(saveFile);
		Load(0);
		Frame();
		Print();
	}

	public bool quit { get { return Application.quitting; } }

	public GameObject Find(string name)
	{
		GameObject found;
		return objects.TryGetValue(name, out found) ? found : null;
	}

	public T Find<T>() where T : Component
	{
		return GameObject.scene.SelectMany(o => o.components).OfType<T>().FirstOrDefault();
	}

	public void Command(string line)
	{
		line = line.Trim();
		if(line == "" || quit)
			return;
		Console.WriteLine("> " + line);
		string[] words = line.Split(' ', 2);
		string argument = words.Length > 1 ? words[1].Trim() : "";
		int frames = 1;
		float seconds;
		KeyCode key;

		if(words[0] == "wait" && float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
			frames = Math.Max(1, (int)Math.Round(seconds / frameLength));
		else if(words[0] == "key" && Enum.TryParse(argument, out key))
			Input.down.Add(key);
		else if(words[0] == "wait" || words[0] == "key")
			Console.WriteLine("can't " + line);
		else if(words[0] == "type")
		{
			MainMenu mainMenu = Find<MainMenu>();
			if(mainMenu != null)
				mainMenu.playernamelabel.text = argument;
			else
				Console.WriteLine("no name field in this scene");
		}
		else if(words[0] == "cross")
			Cross(argument);
		else
			Press(words[0]);

		for(int i = 0; i < frames && !quit; i++)
			Frame();
		Print();
	}

	void Cross(string car)
	{
		GameObject carObject = Find(car);
		RaceEnd finish = Find<RaceEnd>();
		if(finish == null || carObject == null || carObject.GetComponent<Collider>() == null)
			Console.WriteLine("no car " + car + " on this track");
		else if(!carObject.activeInHierarchy || !carObject.GetComponent<RCCCarControllerV2>().enabled)
			Console.WriteLine(car + " is not racing");
		else
			Call(finish, "OnTriggerEnter", carObject.GetComponent<Collider>());
	}

	void Press(string button)
	{
		// The shop button sits on the shop label, whose collider the menu switches off for a car not
		// owned; NGUI sends no click through a disabled collider.
		if(button == "ShopButton" && Find("carselectionshoplabel") != null && !Find("carselectionshoplabel").GetComponent<BoxCollider>().enabled)
		{
			Console.WriteLine("ShopButton can't be pressed now");
			return;
		}
		Type[] scripts = Application.loadedLevel == 0 ? menu : race;
		foreach(MonoBehaviour script in GameObject.scene.SelectMany(o => o.components).OfType<MonoBehaviour>().Where(s => scripts.Contains(s.GetType())).ToList())
		{
			MethodInfo handler = script.GetType().GetMethod(button, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			if(handler != null)
			{
				Call(script, button, handler.GetParameters().Select(p => p.DefaultValue).ToArray());
				return;
			}
		}
		Console.WriteLine("no button " + button + " in this scene");
	}

	void Frame()
	{
		Time.frame = frameLength;
		foreach(MonoBehaviour script in Running())
		{
			if(started.Add(script))
				Call(script, "Start");
		}
		foreach(MonoBehaviour script in Running())
		{
			if(started.Contains(script))
				Call(script, "Update");
		}
		Input.down.Clear();
		if(Application.levelToLoad != null)
		{
			Load(Application.levelToLoad.Value);
			Frame();
		}
	}

	// The enabled scripts on active objects, checked as each one's turn comes.
	IEnumerable<MonoBehaviour> Running()
	{
		foreach(GameObject o in GameObject.scene.ToList())
		{
			foreach(MonoBehaviour script in o.components.OfType<MonoBehaviour>().ToList())
			{
				if(o.activeInHierarchy && script.enabled && !Application.quitting)
					yield return script;
			}
		}
	}

	void Load(int index)
	{
		Application.levelToLoad = null;
		Application.loadedLevel = index;
		GameObject.scene.Clear();
		objects = new Dictionary<string, GameObject>();
		started = new HashSet<MonoBehaviour>();
		Console.WriteLine("scene " + index + " loaded (" + trackNames[index] + ")");

		foreach(Type type in index == 0 ? menu : race)
		{
			Component script = new GameObject(type.Name).AddComponent(type);
			foreach(FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if(typeof(UnityEngine.Object).IsAssignableFrom(field.FieldType))
					field.SetValue(script, Fill(type, field));
			}
		}
		screen = Screen();
		foreach(MonoBehaviour script in Running())
			Call(script, "Awake");
	}

	/// <summary>
	/// What the inspector would hold in a script's field: the object named after the field, shared by
	/// fields of one name, carrying what the scripts look up on it, in the state the scene starts in.
	/// </summary>
	object Fill(Type script, FieldInfo field)
	{
		string name = field.Name;
		if(script == typeof(RaceStart))
			name = name.Replace("enemycarclassic", "cpucarclassic").Replace("enemycar", "cpucarchallanges");
		if(script == typeof(RaceEnd) && name == "experiencepointslabel")
			name = "RaceEnd.experiencepointslabel";
		if(field.FieldType == typeof(Material))
			return new Material { name = name };

		GameObject o;
		if(!objects.TryGetValue(name, out o))
			o = objects[name] = Make(name);
		if(field.FieldType == typeof(GameObject))
			return o;

		Component component = o.components.FirstOrDefault(field.FieldType.IsInstanceOfType);
		if(component != null)
			return component;
		component = o.AddComponent(field.FieldType);
		if(component is UIPanel)
		{
			o.AddComponent<TweenAlpha>();
			((UIPanel)component).alpha = name == "mainmenupanel" || name == "topmenubarpanel" ? 1 : 0;
		}
		if(component is UISprite)
			o.AddComponent<TweenPosition>();
		if(name.Contains("earnmore") || name == "go321label" || name == "playerinput")
			((Behaviour)component).enabled = false;
		return component;
	}

	GameObject Make(string name)
	{
		GameObject o = new GameObject(name);
		bool inMenu = Application.loadedLevel == 0;
		if(Regex.IsMatch(name, "^(playercar|cpucar)"))
		{
			o.AddComponent<RCCCarControllerV2>().enabled = false;
			o.AddComponent<BoxCollider>();
		}
		if(name.StartsWith("playercar"))
			o.tag = "PlayerCar";
		if(Regex.IsMatch(name, "^(bodycar|shopcar)"))
			o.AddComponent<Renderer>();
		if(name == "girl")
			o.AddComponent<Animation>();
		if(name == "carselectionshoplabel")
			o.AddComponent<BoxCollider>();
		if(Regex.IsMatch(name, "^(cpucar\\w+|playercar[2-5]|inputnamepanel|mode\\w+enabled|marker\\w+(blue|red|chrome|gold))$")
			|| (name.Contains("camera") && name != (inMenu ? "maincamera" : "startcamera")))
			o.SetActive(false);
		return o;
	}

	void Call(object target, string method, params object[] arguments)
	{
		for(Type type = target.GetType(); type != null; type = type.BaseType)
		{
			MethodInfo found = type.GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			if(found == null)
				continue;
			try
			{
				found.Invoke(target, arguments);
			}
			catch(TargetInvocationException e)
			{
				Console.WriteLine("[exception] " + e.InnerException.GetType().Name + " in " + type.Name + "." + method + ": " + e.InnerException.Message);
			}
			return;
		}
	}

	/// <summary>
	/// One line for each thing a player sees: objects on or off, panels and sprites shown or hidden,
	/// label texts, bar fills, paint, and whether a car is released.
	/// </summary>
	Dictionary<(GameObject, string), string> Screen()
	{
		Dictionary<(GameObject, string), string> lines = new Dictionary<(GameObject, string), string>();
		foreach(GameObject o in GameObject.scene)
		{
			lines[(o, "")] = o.name + (o.activeInHierarchy ? " on" : " off");
			if(!o.activeInHierarchy)
				continue;
			foreach(Component c in o.components)
			{
				if(c is UILabel)
				{
					UILabel label = (UILabel)c;
					lines[(o, "label")] = o.name + (!label.enabled || label.alpha <= 0 ? " hidden" : label.text == "" ? " shown" : ": " + label.text);
				}
				if(c is UISprite)
				{
					lines[(o, "sprite")] = o.name + (((UISprite)c).enabled ? " shown" : " hidden");
					lines[(o, "fill")] = o.name + " fill " + ((UISprite)c).fillAmount.ToString("0.##", CultureInfo.InvariantCulture);
				}
				if(c is UIPanel)
				{
					TweenAlpha fade = c.GetComponent<TweenAlpha>();
					lines[(o, "panel")] = o.name + ((fade.playing ? fade.forward : ((UIPanel)c).alpha > 0) ? " shown" : " hidden");
				}
				if(c is Renderer)
					lines[(o, "paint")] = o.name + " paint " + ((Renderer)c).material?.name;
				if(c is RCCCarControllerV2)
					lines[(o, "car")] = o.name + (((RCCCarControllerV2)c).enabled ? " released" : " held");
			}
		}
		return lines;
	}

	void Print()
	{
		Dictionary<(GameObject, string), string> now = Screen();
		foreach(KeyValuePair<(GameObject, string), string> line in now)
		{
			string before;
			if(!screen.TryGetValue(line.Key, out before) || before != line.Value)
				Console.WriteLine(line.Value);
		}
		screen = now;
	}

	/// <summary>
	/// Gives every static of the game, its stand-ins and their scripts the value it had when the
	/// first host started, as a new launch would.
	/// </summary>
	static void ResetStatics()
	{
		if(firstValues != null)
		{
			foreach(KeyValuePair<FieldInfo, object> first in firstValues)
				first.Key.SetValue(null, first.Value);
			return;
		}
		firstValues = typeof(Host).Assembly.GetTypes()
			.Where(t => t != typeof(Host) && !t.IsDefined(typeof(CompilerGeneratedAttribute)) && !t.ContainsGenericParameters)
			.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			.Where(f => !f.IsLiteral && !f.IsInitOnly)
			.ToDictionary(f => f, f => f.GetValue(null));
	}
}
