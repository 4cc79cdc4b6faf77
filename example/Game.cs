/*
 * Builds the game's scenes in plain code and drives them from typed commands instead of an engine
 * loop. The constructor prepares a working folder and points Application's paths and the current
 * directory at it, so the scripts read and write their files inside that folder. Do splits a
 * command line and does one of four things: it rebuilds the scene through Build, advances fixed
 * 1/60 s frames, sets Input.mousePosition, or finds an object by name and hands it messages
 * through SceneHost.Send. The static helpers create objects, labels and prefabs and fill script
 * fields by name through reflection, as the Inspector would. Do's drag reads handle, which only
 * Play sets.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The host's part: a working folder with its own copy of Assets/, the scenes, and the commands
/// that Unity and NGUI would turn into frames, taps and collisions.
/// </summary>
public partial class Game {
	public const float FrameTime = 1f / 60f;
	public readonly string Dir;

	public Game(string dir) {
		// A null dir means a fresh temp folder named game- plus 32 hex digits. GetFullPath runs
		// before SetCurrentDirectory below, so a relative dir is resolved against the starting
		// directory.
		Dir = Path.GetFullPath(dir ?? Path.Combine(Path.GetTempPath(), "game-" + Guid.NewGuid().ToString("N")));
		string assets = Path.Combine(Dir, "Assets");
		// Assets are copied only when they are missing, so reusing a folder keeps its edited data
		// and its saved files.
		if (!Directory.Exists(assets)) CopyFolder(Path.Combine(AppContext.BaseDirectory, "Assets"), assets);
		// With LinuxPlayer, xml_read_public.pathForDocumentsFile takes its last branch, so save
		// files land in Assets/StreamingAssets of this copy.
		Application.platform = RuntimePlatform.LinuxPlayer;
		Application.dataPath = assets;
		Application.persistentDataPath = Path.Combine(Dir, "persistent");
		Directory.CreateDirectory(Application.persistentDataPath);
		// From here on, relative paths that the scripts open resolve inside the working folder.
		Directory.SetCurrentDirectory(Dir);
	}

	static void CopyFolder(string from, string to) {
		Directory.CreateDirectory(to);
		foreach (string file in Directory.GetFiles(from)) File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
		foreach (string folder in Directory.GetDirectories(from)) CopyFolder(folder, Path.Combine(to, Path.GetFileName(folder)));
	}

	/// <summary>Runs one typed command.</summary>
	public void Do(string line) {
		// Spaces and tabs both separate words, and a run of them counts as one separator; a blank
		// line does nothing.
		string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		string arg = words.Length > 1 ? words[1] : null;
		switch (words[0]) {
		case "scene":
			SceneHost.Clear();
			// The old scene is cleared before the name is checked, so an unknown name leaves an
			// empty scene.
			if (!Build(arg)) Say("no scene " + arg + " (title, shop, play, result, tools)");
			break;
		case "wait":
			// Seconds become whole frames: wait 0.5 runs 30 frames, wait 0.01 rounds to 1, and a
			// negative time runs none.
			int frames = (int)Math.Round(Number(arg) / FrameTime);
			for (int i = 0; i < frames; i++) SceneHost.RunFrame(FrameTime);
			break;
		case "click":
			Tap(arg, null, "OnClick", "OnMouseDown");
			break;
		case "touch":
			// With touch X big, X gets the collider_Big collider, tagged BigPlayer; otherwise the
			// collider tagged Player is the OnTriggerEnter argument.
			GameObject body = GameObject.Find(words.Length > 2 && words[2] == "big" ? "collider_Big" : "collider");
			if (body == null) Say("no player collider");
			else Tap(arg, body.GetComponent<Collider>(), "OnTriggerEnter");
			break;
		case "drag":
			if (handle == null) {
				Say("no steering handle: scene play has it");
				break;
			}
			// A missing Y makes words[2] throw IndexOutOfRangeException, which Program's loop
			// reports as a bad command. The handle's local position takes the same values.
			Input.mousePosition = new Vector3(Number(arg), Number(words[2]), 0);
			handle.transform.localPosition = Input.mousePosition;
			break;
		case "fire":
			Input.mousePosition = new Vector3(Number(arg), Number(words[2]), 0);
			// One frame runs right after the press, so a fire command also advances time by one
			// frame.
			Input.PressButton("Fire1");
			SceneHost.RunFrame(FrameTime);
			break;
		case "send":
			// send X M delivers message M to X with no argument.
			Tap(arg, null, words[2]);
			break;
		case "show":
			if (arg == null) ShowLabels();
			else ShowObject(arg);
			break;
		default:
			Say("commands: scene NAME, wait S, click X, touch X [big], drag X Y, fire X Y, send X M, show [X]");
			break;
		}
	}

	static float Number(string text) {
		// The invariant culture makes 0.5 parse the same under any locale. Null throws
		// ArgumentNullException and bad text throws FormatException; Program reports both.
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static void Say(string text) {
		SceneHost.Output(text);
	}

	/// <summary>One tap: the object is found once and gets each message.</summary>
	static void Tap(string name, object argument, params string[] messages) {
		// This uses GameObject.Find, so inactive objects are not reached, as the message says.
		GameObject target = GameObject.Find(name);
		if (target == null) Say("no active object " + name);
		else SceneHost.Send(target, argument, messages);
	}

	static void ShowLabels() {
		foreach (GameObject go in SceneHost.Objects) {
			// Only objects active in the hierarchy are listed, and only those that show a label.
			if (!go.activeInHierarchy) continue;
			string text = LabelText(go);
			if (text != null) Say(go.name + ": " + text);
		}
	}

	static void ShowObject(string name) {
		// This walks every object instead of using Find, so inactive objects can be shown too.
		// With duplicate names, only the first is reported.
		foreach (GameObject go in SceneHost.Objects) {
			if (go.name != name) continue;
			string text = LabelText(go);
			Say(go.name + " at " + go.transform.position + (go.activeInHierarchy ? ", active" : ", inactive") + (text == null ? "" : ", text \"" + text + "\""));
			return;
		}
		Say("no object " + name);
	}

	/// <summary>The text a shown label holds, or null.</summary>
	static string LabelText(GameObject go) {
		// A GUIText wins over a UILabel. A disabled one counts as no text, so Play's L_Combo_count
		// shows nothing until it is enabled.
		GUIText guiText = go.GetComponent<GUIText>();
		if (guiText != null && guiText.enabled) return guiText.text;
		UILabel label = go.GetComponent<UILabel>();
		if (label != null && label.enabled) return label.text;
		return null;
	}

	// ---- helpers that build a scene in code ----

	static GameObject Obj(string name, GameObject parent = null, bool active = true) {
		GameObject go = new GameObject(name);
		if (parent != null) {
			// A child starts at its parent's origin; a root object keeps its default position.
			go.transform.parent = parent.transform;
			go.transform.localPosition = Vector3.zero;
		}
		go.SetActive(active);
		return go;
	}

	static GameObject At(GameObject go, float x, float y, float z) {
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	static GUIText Label(string name, string text = "") {
		GUIText label = Obj(name).AddComponent<GUIText>();
		label.text = text;
		return label;
	}

	static UILabel UI(string name, string text = "") {
		UILabel label = Obj(name).AddComponent<UILabel>();
		label.text = text;
		return label;
	}

	/// <summary>Adds the script of that name from the game's assembly.</summary>
	static Component Add(GameObject go, string script) {
		// The type is looked up by its assembly-qualified name, so the script must sit in
		// Assembly-CSharp under exactly this name.
		return go.AddComponent(Type.GetType(script + ", Assembly-CSharp"));
	}

	/// <summary>An object outside the scene that Instantiate copies in.</summary>
	static GameObject Prefab(string name, string tag = "Untagged") {
		GameObject go = new GameObject(name);
		go.tag = tag;
		return SceneHost.MakePrefab(go);
	}

	static TextAsset Asset(string file) {
		// Reads from Assets/Data of the working copy, so edits made there take effect.
		return new TextAsset(File.ReadAllText(Path.Combine(Application.dataPath, "Data", file)));
	}

	/// <summary>Inspector wiring: sets the named fields, public or not.</summary>
	static T Set<T>(T script, params object[] nameValuePairs) {
		for (int i = 0; i < nameValuePairs.Length; i += 2) {
			// The array alternates field name and value. A name with no such field gives a null
			// field, and SetValue then throws. SetValue does not convert values, so a double
			// cannot fill a float field.
			FieldInfo field = script.GetType().GetField((string)nameValuePairs[i], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			field.SetValue(script, nameValuePairs[i + 1]);
		}
		return script;
	}

	/// <summary>Sets every GUIText field of the script that has a profile label of that name.</summary>
	static T WireProfile<T>(T script, Profile profile) {
		// Fields are matched by name against the script's public fields, and only GUIText fields
		// are set. A name that Profile has and the script lacks is skipped, such as AwsomeCount on
		// xml_save_public.
		foreach (FieldInfo field in typeof(Profile).GetFields()) {
			FieldInfo target = script.GetType().GetField(field.Name);
			if (target != null && target.FieldType == typeof(GUIText)) target.SetValue(script, field.GetValue(profile));
		}
		return script;
	}

	/// <summary>Gives each GUIText field of the script a label of its own, named prefix + field.</summary>
	static T OwnLabels<T>(T script, string prefix) {
		// Only public GUIText fields get a label: prefix Start_ and a field Life give a label
		// named Start_Life.
		foreach (FieldInfo field in script.GetType().GetFields())
			if (field.FieldType == typeof(GUIText)) field.SetValue(script, Label(prefix + field.Name));
		return script;
	}

	/// <summary>The labels of the save file's fields, as the save scripts name them.</summary>
	class Profile {
		/// <summary>
		/// These names must equal the save scripts' field names, because WireProfile pairs fields
		/// by name.
		/// </summary>
		public GUIText ID, ScoreBest, ScoreCurrent, GoldTotal, GoldCurrent, Life, Playcount, ItemSlot1, ItemSlot2, ItemSlot3, AwsomeCount;
	}

	/// <summary>
	/// Play passes LifeCount. The labels given 0 are the counters a play starts from.
	/// </summary>
	static Profile ProfileLabels(string lifeName = "GUIT_Life") {
		return new Profile {
			ID = Label("GUIT_ID"), ScoreBest = Label("GUIT_Score_Best"), ScoreCurrent = Label("GUIT_Score_Current", "0"),
			GoldTotal = Label("GUIT_Gold_Total"), GoldCurrent = Label("GUIT_Gold_Current", "0"), Life = Label(lifeName),
			Playcount = Label("GUIT_Playcount"), ItemSlot1 = Label("GUIT_ItemS_A", "0"), ItemSlot2 = Label("GUIT_ItemS_B", "0"),
			ItemSlot3 = Label("GUIT_ItemS_C", "0"), AwsomeCount = Label("GUIT_AwsomeCount", "0"),
		};
	}

	/// <summary>The five item buttons, as prefabs or scene objects.</summary>
	static GameObject[] ItemButtons(bool prefabs) {
		string[] names = { "ItemEffect_TimeAdd", "ItemEffect_ChrFast", "ItemEffect_BigPlayer", "ItemEffect_EggShield", "ItemEffect_PassBlock" };
		GameObject[] items = new GameObject[names.Length];
		for (int i = 0; i < names.Length; i++) {
			// Substring(11) drops the ItemEffect_ prefix, so ItemEffect_TimeAdd becomes the prefab
			// Item_TimeAdd. Scene objects keep the full name.
			items[i] = prefabs ? Prefab("Item_" + names[i].Substring(11)) : Obj(names[i]);
			// Each object gets the script whose name matches its own full name.
			Add(items[i], names[i]);
		}
		// Indices 3 and 4 follow the order of names: EggShield and PassBlock.
		Set(items[3].GetComponent<ItemEffect_EggShield>(), "ShieldTexture", ShieldTexture, "NormalTexture", NormalTexture);
		Set(items[4].GetComponent<ItemEffect_PassBlock>(), "FxBomb", Prefab("Fx_Bomb"));
		return items;
	}

	/// <summary>
	/// These are static, so every scene and every Set call shares these two texture instances.
	/// </summary>
	static readonly Texture ShieldTexture = new Texture("egg_shield");
	static readonly Texture NormalTexture = new Texture("egg_normal");
}
