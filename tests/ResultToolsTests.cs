/*
 * Drives the result and tools scenes with text commands and checks their labels, object states and
 * the files they leave behind. Each test seeds the save files through WriteProfile or
 * WriteLetters, runs a scene, advances time with waits, and then reads labels by name and XML
 * nodes by path. The wait lengths place each check before or after a step of the result's timed
 * sequence.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Jobs 32 to 40: the result and tools scenes, and the result's rules.</summary>
public class ResultToolsTests : SceneTest {

	[Fact]
	public void ResultAddsTheBonusSavesAndShowsTheTotals() {
		// Three of the six letters collected gives a 3000 bonus, so the 1500 played score becomes
		// 4500, which beats the stored best of 1000. The current gold of 120 plus the total of 300
		// gives 420.
		WriteProfile(best: 1000, score: 1500, goldCurrent: 120, goldTotal: 300);
		WriteLetters("1", "1", "1", "0", "0", "0");
		Do("scene result", "wait 0.02");
		Assert.Equal(("1,500", "120", "300", "1,000"), (Text("Tx_Score"), Text("Tx_Gold_Count"), Text("Tx_Gold_Count_T"), Text("Tx_HighScore_count")));
		Assert.Equal("3000", Text("GUIT_AwsomeCount"));
		// After a second the bonus has been added, so the best shows 1500 + 3000 = 4500. The
		// new-score title replaces the plain one and the score sound plays, but DbSave only turns
		// on about 0.3 seconds later.
		Do("wait 1");
		Assert.Equal("4500", Text("GUIT_Score_Best"));
		Assert.True(Obj("TitleNewScore").activeSelf);
		Assert.False(Obj("TitleScore").activeSelf);
		Assert.True(Obj("ScoreSound").activeSelf);
		Assert.False(Obj("DbSave").activeSelf);
		Do("wait 0.3");
		Assert.True(Obj("DbSave").activeSelf);
		Assert.Equal(("4500", "420"), (Saved("example.xml", "row2/S1"), Saved("example.xml", "row3/G2")));
		Do("wait 1");
		Assert.Equal(("4,500", "420", "4,500"), (Text("Tx_Score"), Text("Tx_Gold_Count_T"), Text("Tx_HighScore_count")));
		Assert.False(Obj("ScoreSound").activeSelf);
	}

	[Fact]
	public void OnlyAHigherScoreIsANewBest() {
		// A score equal to the best, 4500 against 4500, keeps the plain title, so only a strictly
		// higher score counts as a new best.
		WriteProfile(best: 4500, score: 4500);
		Do("scene result", "wait 1.1");
		Assert.True(Obj("TitleScore").activeSelf);
		Assert.False(Obj("TitleNewScore").activeSelf);
		Assert.Equal("4500", Text("GUIT_Score_Best"));
	}

	[Theory]
	[InlineData(new[] { "0", "0", "0", "0", "0", "0" }, "0", false)]
	[InlineData(new[] { "1", "0", "1", "0", "1", "0" }, "3000", true)]
	[InlineData(new[] { "1", "1", "1", "1", "1", "1" }, "10000", true)]
	public void AwsomeBonusAndItsScoreSound(string[] letters, string bonus, bool sound) {
		// Across the cases, no letters gives 0 and no score sound. Three letters, whether they are
		// the first three or alternate ones, give 3000, and all six give 10000.
		WriteLetters(letters);
		Do("scene result", "wait 0.02");
		Assert.Equal(bonus, Text("GUIT_AwsomeCount"));
		Do("wait 1.05");
		Assert.Equal(sound, Obj("ScoreSound").activeSelf);
	}

	[Fact]
	public void GoldTotalHoldsTheSumOnceTheCountEnds() {
		// Sampling the total label every 0.02 seconds for half a second catches the count while it
		// runs. The value 800 appears on the way, and the last sample is 1000 + 300 = 1300.
		WriteProfile(goldCurrent: 1000, goldTotal: 300);
		Do("scene result", "wait 1.05");
		List<string> shown = new List<string>();
		for (int i = 0; i < 25; i++) {
			Do("wait 0.02");
			shown.Add(Text("GUIT_Gold_Total"));
		}
		Assert.Contains("800", shown);
		Assert.Equal("1300", shown[shown.Count - 1]);
	}

	[Fact]
	public void SaveThenReadAllGivesBackWhatWasSaved() {
		// Each label gets a distinct value, v0 to v9, so a field that is saved or read into the
		// wrong label fails its own check.
		Do("scene result", "wait 0.02");
		string[] labels = { "GUIT_ID", "GUIT_Score_Best", "GUIT_Score_Current", "GUIT_Gold_Total", "GUIT_Gold_Current", "GUIT_Life", "GUIT_Playcount", "GUIT_ItemS_A", "GUIT_ItemS_B", "GUIT_ItemS_C" };
		for (int i = 0; i < labels.Length; i++) SetText(labels[i], "v" + i);
		Get<xml_save_public>("Result_Gold_Score").XmlSave();
		foreach (string label in labels) SetText(label, "");
		Get<xml_read_public>("Result_Gold_Score").XmlReadAll();
		for (int i = 0; i < labels.Length; i++) Assert.Equal("v" + i, Text(labels[i]));
	}

	[Fact]
	public void ReadPublicLeavesThePlayScoreAndGold() {
		// The title reads this profile but shows the current score and gold as 0, although the
		// file holds 500 and 40. Life 3 and play count 2 are the fixed rows that WriteProfile
		// writes.
		WriteProfile(id: "kim", best: 70, score: 500, goldCurrent: 40, goldTotal: 300, slotC: "1");
		Do("scene title", "wait 0.02");
		Assert.Equal(("kim", "70", "300", "3", "2", "1"), (Text("GUIT_ID"), Text("GUIT_Score_Best"), Text("GUIT_Gold_Total"), Text("GUIT_Life"), Text("GUIT_Playcount"), Text("GUIT_ItemS_C")));
		Assert.Equal(("0", "0"), (Text("GUIT_Score_Current"), Text("GUIT_Gold_Current")));
	}

	[Fact]
	public void ResetSavesTheProfileWithThePlayZeroed() {
		WriteProfile(id: "kim", best: 900, score: 500, goldCurrent: 40, goldTotal: 300);
		// Reset writes 0 to the current score S2 and the current gold G1, while the id, the best
		// and the gold total are written back unchanged.
		Do("scene result", "wait 0.02", "click Result_data_reset");
		Assert.Equal(("0", "0"), (Saved("example.xml", "row2/S2"), Saved("example.xml", "row3/G1")));
		Assert.Equal(("kim", "900", "300"), (Saved("example.xml", "row1"), Saved("example.xml", "row2/S1"), Saved("example.xml", "row3/G2")));
	}

	[Fact]
	public void PlayThenResultThenTitleShowTheNewTotals() {
		WriteProfile(best: 100, goldTotal: 50);
		Do("scene play", "wait 0.05", "touch GoldGet", "touch Apple_AD(Clone)", "touch Apple_BC(Clone)");
		// Shrinking the timer to 0.01 seconds ends the play within the next wait. The result then
		// shows a score of 200, gold of 10 and a total of 50 + 10 = 60, and the title shows the
		// same total later.
		Get<Timer>("PlayTime").Seconds = 0.01f;
		Do("wait 0.1", "scene result", "wait 2");
		Assert.Equal(("200", "10", "60"), (Text("Tx_Score"), Text("Tx_Gold_Count"), Text("Tx_Gold_Count_T")));
		Do("scene title", "wait 0.02");
		Assert.Equal(("60", "200"), (Text("Tx_Gold_Count_T"), Text("Score2")));
	}

	[Fact]
	public void TextScriptsWriteAndReadTheFirstLine() {
		Do("scene tools", "wait 0.02");
		string file = Path.Combine(Dir, "example.xml");
		Assert.Equal("1000", File.ReadAllLines(file)[0]);
		Assert.Equal(("1000", file), (Text("Gold"), Text("Life")));
		// Before the first save, text_read and text_save_read find no file: the second writes it.
		File.Delete(file);
		Do("scene tools");
		// Turning text_save off before the first frame leaves only the other scripts to deal with
		// the missing file. The log must then hold no FileNotFoundException.
		Obj("text_save").SetActive(false);
		Do("wait 0.02");
		Assert.Equal("1000", File.ReadAllLines(file)[0]);
		Assert.DoesNotContain(log, line => line.StartsWith("FileNotFoundException"));
	}

	[Fact]
	public void XmlReadAndSaveKeepTheProfile() {
		WriteProfile(id: "kim", best: 77, goldTotal: 5);
		Do("scene tools", "wait 0.02");
		Assert.Equal(("kim", "77", "5"), (Text("GUIT_ID"), Text("GUIT_Score_Best"), Text("GUIT_Gold_Total")));
		Assert.Equal(("kim", "77", "5"), (Saved("example.xml", "row1"), Saved("example.xml", "row2/S1"), Saved("example.xml", "row3/G2")));
		SetText("GUIT_Score_Best", "88");
		Get<xml_save>("xml_save").XmlSave();
		Assert.Equal("88", Saved("example.xml", "row2/S1"));
		// A scene start with nothing read keeps the stored profile.
		Do("scene tools");
		// With xml_read off before the first frame, the labels are never filled from the file, yet
		// the stored kim and 88 must survive the scene start.
		Obj("xml_read").SetActive(false);
		Do("wait 0.02");
		Assert.Equal(("kim", "88"), (Saved("example.xml", "row1"), Saved("example.xml", "row2/S1")));
	}

	[Fact]
	public void BundledProfileIsReadAndWrittenUnderTheWorkingFolder() {
		Do("scene tools", "wait 0.02");
		Assert.Equal(("player", "3"), (Text("Bundled_ID"), Text("Bundled_Life")));
		string written = File.ReadAllText(Path.Combine(Dir, "Assets\\Data\\example.xml"));
		Assert.Contains("<row1>player</row1>", written);
		Assert.Contains("<row4>3</row4>", written);
	}

	[Fact]
	public void FirstRunCopiesTheProfileOnlyWhenMissing() {
		WriteProfile(id: "kim", goldCurrent: 5, goldTotal: 70);
		Do("scene tools", "wait 0.05");
		string copy = Path.Combine(Application.persistentDataPath, "example.xml");
		Assert.Equal(File.ReadAllText(DataFile("example.xml")), File.ReadAllText(copy));
		Assert.Equal("70", Text("Start_Gold"));
		// Overwriting the copy with a gold of 9 and restarting the scene shows 9, so an existing
		// copy is read and not replaced.
		File.WriteAllText(copy, "<rows><row3>9</row3></rows>");
		Do("scene tools", "wait 0.05");
		Assert.Equal("9", Text("Start_Gold"));
		// On Android, XmlRead and XmlSave address the copy that Start loads.
		File.Delete(copy);
		Do("scene tools", "wait 0.05");
		Application.platform = RuntimePlatform.Android;
		// The read brings kim and 70 back from the recreated copy, and a saved 42 is what the next
		// scene start loads.
		Get<xml_read_start>("xml_read_start").XmlRead();
		Assert.Equal(("kim", "70"), (Text("Start_ID"), Text("Start_Gold")));
		SetText("Start_Gold", "42");
		Get<xml_read_start>("xml_read_start").XmlSave();
		Do("scene tools", "wait 0.05");
		Assert.Equal("42", Text("Start_Gold"));
	}

	[Fact]
	public void ExampleReaderShowsNamesAndLogsTheAction() {
		Do("scene tools", "wait 0.02");
		Assert.Equal(("hero", "body", "run"), (Text("ExA_labalA"), Text("ExA_labalB"), Text("ExA_labalBB")));
		Assert.Contains("105", log);
	}

	[Fact]
	public void PlainTimerEndsWithTheResult() {
		Do("scene tools", "wait 0.02");
		// With a one-second timer nothing has ended at 0.9 seconds. By 1.1 seconds the time reads
		// 0, the end message and the result are shown, and BnBox is hidden.
		Get<PlayTimer>("PlayTimer").Seconds = 1;
		Do("wait 0.9");
		Assert.False(Obj("EndMessage").activeSelf);
		Do("wait 0.2");
		Assert.Equal("0", Text("PlayTimer_Time"));
		Assert.True(Obj("EndMessage").activeSelf && Obj("Result").activeSelf);
		Assert.False(Obj("BnBox").activeSelf);
	}

	[Fact]
	public void StringFileKeepsTheFirstLine() {
		Do("scene tools");
		data_read_write file = Get<data_read_write>("data_read_write");
		// Of a two-line string only the first line comes back, and reading a file that does not
		// exist gives null.
		file.writeStringToFile("first\nsecond", "note.txt");
		Assert.True(File.Exists(Path.Combine(Dir, "note.txt")));
		Assert.Equal("first", file.readStringFromFile("note.txt"));
		Assert.Null(file.readStringFromFile("missing.txt"));
	}
}
