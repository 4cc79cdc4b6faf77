using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's scene is shared state: no test runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the example's own scenes with its commands, in a temporary copy of the shipped Assets.
/// </summary>
public abstract class SceneTest : IDisposable {
	protected readonly Game game;
	protected readonly List<string> log = new List<string>();
	readonly string dir;

	protected SceneTest() {
		dir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
		game = new Game(dir);
		SceneHost.Output = log.Add;
	}

	public void Dispose() {
		SceneHost.Clear();
		SceneHost.Output = Console.WriteLine;
		Directory.SetCurrentDirectory(Path.GetTempPath());
		Directory.Delete(dir, true);
	}

	protected void Do(params string[] lines) {
		foreach (string line in lines) game.Do(line);
	}

	/// <summary>The scene object of that name, active or not; null once it is gone.</summary>
	protected static GameObject Obj(string name) {
		return SceneHost.Objects.FirstOrDefault(go => go.name == name);
	}

	protected static GameObject[] All(string name) {
		return SceneHost.Objects.Where(go => go.name == name).ToArray();
	}

	protected static T Get<T>(string name) where T : Component {
		return Obj(name).GetComponent<T>();
	}

	protected static string Text(string name) {
		GameObject go = Obj(name);
		GUIText guiText = go.GetComponent<GUIText>();
		return guiText != null ? guiText.text : go.GetComponent<UILabel>().text;
	}

	protected static void SetText(string name, string text) {
		Obj(name).GetComponent<GUIText>().text = text;
	}

	protected static void AssertAt(string name, float x, float y, float z) {
		Vector3 p = Obj(name).transform.position;
		Assert.Equal((x, y, z), ((float)Math.Round(p.x, 3), (float)Math.Round(p.y, 3), (float)Math.Round(p.z, 3)));
	}

	protected string DataFile(string name) {
		return Path.Combine(dir, "Assets", "StreamingAssets", name);
	}

	protected string Dir { get { return dir; } }

	/// <summary>The text of an element of a saved XML file, by path such as "row2/S1".</summary>
	protected string Saved(string file, string path) {
		System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
		doc.Load(DataFile(file));
		return doc.DocumentElement.SelectSingleNode(path).InnerText;
	}

	/// <summary>Writes the save file in xml_save's layout.</summary>
	protected void WriteProfile(string id = "player", int best = 0, int score = 0, int goldCurrent = 0, int goldTotal = 0,
			string slotA = "0", string slotB = "0", string slotC = "0") {
		File.WriteAllText(DataFile("example.xml"), "<rows><row1>" + id + "</row1><row2><S1>" + best + "</S1><S2>" + score + "</S2></row2>"
			+ "<row3><G1>" + goldCurrent + "</G1><G2>" + goldTotal + "</G2></row3><row4>3</row4><row5>2</row5>"
			+ "<row6>" + slotA + "</row6><row7>" + slotB + "</row7><row8>" + slotC + "</row8></rows>");
	}

	/// <summary>Writes awsome.xml, "1" for each letter collected.</summary>
	protected void WriteLetters(params string[] rows) {
		File.WriteAllText(DataFile("awsome.xml"), "<rows>" + string.Concat(rows.Select((r, i) => "<row" + (i + 1) + ">" + r + "</row" + (i + 1) + ">")) + "</rows>");
	}
}
