using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 10 to 31: the play scene, and the rules they rest on.</summary>
public class PlayTests : SceneTest {

	void StartPlay() {
		// The map loaders place the first apples in the first frame; the apples read the map in
		// the next.
		Do("scene play", "wait 0.05");
	}

	/// <summary>Keeps the player still: the start delay never lets it run.</summary>
	void Freeze() {
		Obj("Start_Delay").SetActive(false);
	}

	static float[] Speeds() {
		GameObject player = Obj("Player");
		return new[] { player.GetComponent<Move_up>().speed, player.GetComponent<Move_down>().speed,
			player.GetComponent<Move_left>().speed, player.GetComponent<Move_right>().speed };
	}

	static bool[] Moving() {
		GameObject player = Obj("Player");
		return new[] { player.GetComponent<Move_up>().enabled, player.GetComponent<Move_down>().enabled,
			player.GetComponent<Move_left>().enabled, player.GetComponent<Move_right>().enabled };
	}

	static bool[] Meshes() {
		return new[] { "Up", "Down", "Left", "Right" }.Select(way => Get<MeshRenderer>("Ch_D_Run_" + way).enabled).ToArray();
	}

	[Fact]
	public void PlayStartLoadsTheProfileAndTheBoughtItems() {
		WriteProfile(score: 900, goldTotal: 700, slotA: "1", slotB: "1");
		StartPlay();
		Assert.Equal(("700", "3", "0"), (Text("GUIT_Gold_Total"), Text("LifeCount"), Text("GUIT_Score_Current")));
		GameObject[] items = All("Item_TimeAdd(Clone)");
		Assert.Equal(2, items.Length);
		Assert.Equal(new[] { -145f, 0f }, items.Select(i => i.transform.localPosition.x));
		Assert.All(items, i => Assert.Equal(Obj("Panel").transform, i.transform.parent));
	}

	[Fact]
	public void StartDelayLetsThePlayerRunAfterThreeSeconds() {
		Do("scene play", "wait 2.9");
		Assert.False(Get<Move_down>("Player").enabled);
		Assert.False(Obj("Controller").activeSelf);
		Do("wait 0.2");
		Assert.True(Get<Move_down>("Player").enabled);
		Assert.True(Obj("Controller").activeSelf && Obj("GoSign").activeSelf);
		Assert.Null(Obj("Start_Delay"));
	}

	[Fact]
	public void RunningPlayerDrawsItsTailAfterIt() {
		StartPlay();
		Do("touch Apple_AD(Clone)", "wait 3");
		float z = Obj("Player").transform.position.z;
		Do("wait 1");
		Assert.Equal(z - 2.5f, Obj("Player").transform.position.z, 2);
		Assert.Equal(0.8f, Vector3.Distance(Obj("Player").transform.position, Obj("tailClon0").transform.position), 3);
		Assert.Equal(0.8f, Vector3.Distance(Obj("tailClon0").transform.position, Obj("tailClon1").transform.position), 3);
	}

	[Fact]
	public void EachMoveGoesItsOwnWay() {
		StartPlay();
		GameObject player = Obj("Player");
		MonoBehaviour[] moves = { player.GetComponent<Move_up>(), player.GetComponent<Move_down>(), player.GetComponent<Move_left>(), player.GetComponent<Move_right>() };
		Vector3[] ways = { new Vector3(0, 0, 1), new Vector3(0, 0, -1), new Vector3(-1, 0, 0), new Vector3(1, 0, 0) };
		for (int i = 0; i < 4; i++) {
			foreach (MonoBehaviour move in moves) move.enabled = move == moves[i];
			Vector3 before = player.transform.position;
			Do("wait 0.4");
			Assert.Equal(0f, Vector3.Distance(before + ways[i], player.transform.position), 3);
		}
	}

	[Fact]
	public void SpeedBoostLastsEightSeconds() {
		StartPlay();
		Freeze();
		Do("click ItemEffect_ChrFast");
		Assert.Equal(new[] { 4f, 4f, 4f, 4f }, Speeds());
		Get<Move_left>("Player").enabled = true;
		Do("wait 0.4");
		Assert.Equal(-1.6f, Obj("Player").transform.position.x, 3);
		Get<Move_left>("Player").enabled = false;
		Do("wait 7.7");
		Assert.Equal(new[] { 2.5f, 2.5f, 2.5f, 2.5f }, Speeds());
		Assert.Null(Obj("ItemEffect_ChrFast"));
	}

	[Fact]
	public void DragTurnsThePlayerOntoTheGrid() {
		Do("scene play", "wait 3.1", "drag 5 1", "wait 0.02");
		Assert.Equal(new[] { false, false, false, true }, Moving());
		Assert.Equal(new[] { false, false, false, true }, Meshes());
		Assert.Equal(-90f, Obj("collider").transform.eulerAngles.y);
		Assert.Equal(11f, Obj("Player").transform.position.z);
		Assert.True(Obj("WaySign_Right").activeSelf);
		AssertAt("WaySign_Right", 5, 1, 0);
		Assert.False(Obj("Handle").activeSelf);
		Do("wait 0.25");
		Assert.False(Obj("WaySign_Right").activeSelf);
		Assert.True(Obj("Handle").activeSelf);
		Do("drag -1 -4", "wait 0.02");
		Assert.Equal(new[] { false, true, false, false }, Moving());
		Assert.True(Obj("WaySign_Down").activeSelf);
	}

	[Fact]
	public void MapLoadersPlaceBlocksAndTheFirstApples() {
		StartPlay();
		Assert.Equal(10, Obj("triggerBlock").transform.childCount);
		AssertAt("Block(Clone)", -1, -0.35f, 12);
		Assert.Equal(new[] { (-1f, 12f), (1f, 12f), (2f, 14f), (-3f, 8f), (3f, 9f) },
			All("Block(Clone)").Select(b => (b.transform.position.x, b.transform.position.z)));
		AssertAt("Block_old(Clone)", -2, -1.45f, 11);
		AssertAt("Apple_AD(Clone)", -2, -0.35f, 14);
		AssertAt("Apple_BC(Clone)", 1, -0.35f, 14);
		Assert.Equal(Obj("Map_Item").transform, Obj("Apple_BC(Clone)").transform.parent);
	}

	[Fact]
	public void AppleAGrowsTheTailAndPlacesTheNextAppleFromRow1() {
		StartPlay();
		Do("touch Apple_AD(Clone)");
		Assert.Equal(Obj("tailClon0"), Get<SnakeBody>("tailClon1").goLeader);
		Assert.Equal(("1", "100", "10"), (Text("totalEgg"), Text("GUIT_Score_Current"), Text("FeverCount")));
		AssertAt("Apple_AD(Clone)", 2, -0.35f, 13);
		Assert.Equal(("2", "1"), (Text("AppleNumber_A"), Text("EggComboCount")));
		Assert.True(Get<UILabel>("L_Combo_count").enabled && Get<FX_Switch>("L_Combo_count").enabled);
		Do("wait 0.02");
		Assert.Equal("1", Text("L_Combo_count"));
	}

	[Fact]
	public void AppleCycleWrapsFromTenToOne() {
		StartPlay();
		Do("touch Apple_AD(Clone)", "wait 0.02");
		SetText("AppleNumber_A", "10");
		Do("touch Apple_AD(Clone)");
		AssertAt("Apple_AD(Clone)", -2, -0.35f, 14);
		Assert.Equal("1", Text("AppleNumber_A"));
	}

	[Fact]
	public void ComboRewardsKeyOnTheCountBeforeTheApple() {
		StartPlay();
		SetText("EggComboCount", "2");
		Do("touch Apple_AD(Clone)", "wait 0.02");
		Assert.Equal("3", Text("EggComboCount"));
		AssertAt("EggItem3(Clone)", 3, -0.35f, 13);
		Do("touch Apple_AD(Clone)", "wait 0.02");
		AssertAt("AwsomeA", -2, -0.35f, 15);
		SetText("Awsome_W", "1");
		SetText("EggComboCount", "5");
		Do("touch Apple_AD(Clone)");
		Assert.Null(Obj("AwsomeW"));
	}

	[Fact]
	public void AppleBPlacesTheNextAppleFromRow2() {
		StartPlay();
		Do("touch Apple_BC(Clone)");
		AssertAt("Apple_BC(Clone)", -3, -0.35f, 13);
		Assert.Equal(("2", "1", "100"), (Text("AppleNumber_B"), Text("totalEgg"), Text("GUIT_Score_Current")));
		Assert.NotNull(Obj("tailClon1"));
	}

	[Fact]
	public void SimpleApplesGrowThreeAndTenSegments() {
		StartPlay();
		Do("touch TriggerApple");
		Assert.Equal(Obj("tailClon2"), Get<SnakeBody>("tailClon3").goLeader);
		Assert.Null(Obj("tailClon4"));
		AssertAt("Apple_Simple(Clone)", 3, -0.35f, 12);
		Assert.Equal(("1", "100", "2"), (Text("totalEgg"), Text("GUIT_Score_Current"), Text("AppleNumber_A")));
		Do("touch TriggerApple3");
		Assert.NotNull(Obj("tailClon13"));
		Assert.False(Obj("TriggerApple3").activeSelf);
		Assert.True(Obj("NextApple").activeSelf);
		Assert.Equal(("4", "400", "20"), (Text("totalEgg"), Text("GUIT_Score_Current"), Text("FeverCount")));
	}

	[Fact]
	public void EggItemAddsItsSegmentsAndScore() {
		StartPlay();
		Do("touch TriggerApple_egg5");
		Assert.Equal(Obj("tailClon4"), Get<SnakeBody>("tailClon5").goLeader);
		Assert.Equal(("5", "500", "10"), (Text("totalEgg"), Text("GUIT_Score_Current"), Text("FeverCount")));
		Assert.Null(Obj("TriggerApple_egg5"));
	}

	[Fact]
	public void WallsCostALifeCrackTheEggsAndTurnThePlayer() {
		StartPlay();
		Do("touch Apple_AD(Clone)");
		Obj("Player").transform.position = new Vector3(-3.6f, 0, 11);
		Do("wait 0.02");
		Assert.Equal(("2", "0"), (Text("LifeCount"), Text("EggComboCount")));
		Assert.Null(Obj("tailClon1"));
		Assert.False(Get<UILabel>("L_Combo_count").enabled);
		Assert.Equal(new[] { false, false, false, true }, Moving());
		Assert.Equal(new[] { false, false, false, true }, Meshes());
		Do("touch TriggerBox_up");
		Assert.Equal("1", Text("LifeCount"));
		Assert.Equal(new[] { false, true, false, false }, Moving());
		Assert.Equal(new[] { false, true, false, false }, Meshes());
	}

	[Fact]
	public void TheShieldKeepsTheEggs() {
		StartPlay();
		Do("touch TriggerApple_egg3");
		SetText("ItemUsed", "1");
		Do("touch TriggerBox_left", "touch tailClon1", "wait 0.02");
		Assert.Equal(3, GameObject.FindGameObjectsWithTag("egg").Length);
		Assert.Equal(("2", "0"), (Text("LifeCount"), Text("EggComboCount")));
		Assert.Contains("Shield!!", log);
	}

	[Fact]
	public void TouchedEggCracksAndTheEggsBehindItFollowOneAFrame() {
		StartPlay();
		Do("touch TriggerApple_egg3", "touch Apple_AD(Clone)", "touch tailClon2");
		Assert.Null(Obj("tailClon2"));
		Assert.NotNull(Obj("tailClon1"));
		Assert.Equal("0", Text("EggComboCount"));
		Do("wait 0.02");
		Assert.Null(Obj("tailClon3"));
		Assert.NotNull(Obj("tailClon4"));
		Do("wait 0.02");
		Assert.Null(Obj("tailClon4"));
		Assert.NotNull(Obj("tailClon1"));
	}

	[Fact]
	public void TimePickupsAreCappedAtSixty() {
		StartPlay();
		Get<Timer>("PlayTime").Seconds = 55;
		Do("wait 0.02", "touch MapItemEffect_TimeAdd");
		Assert.Equal(60f, Get<Timer>("PlayTime").Seconds);
		Get<Timer>("PlayTime").Seconds = 45;
		Do("wait 0.02", "click ItemEffect_TimeAdd");
		Assert.Equal(55f, Get<Timer>("PlayTime").Seconds);
		Assert.DoesNotContain("no active object ItemEffect_TimeAdd", log);
		Assert.Null(Obj("MapItemEffect_TimeAdd"));
	}

	[Fact]
	public void MapPickupsRunTheirEffects() {
		StartPlay();
		Freeze();
		Do("touch TriggerApple_egg3", "touch MapItemEffect_SpeedUp", "touch MapItemEffect_Magnet", "touch MapItemEffect_Shield", "touch MapItemEffect_Clean");
		Assert.Equal(new[] { 4f, 4f, 4f, 4f }, Speeds());
		Assert.Equal(0f, Obj("collider_Big").transform.localPosition.z);
		Assert.Equal(("1", "egg_shield"), (Text("ItemUsed"), Get<MeshRenderer>("eggImg").material.GetTexture("_MainTex").name));
		Assert.Equal((-2f, -1.7f), (Obj("triggerBlock").transform.position.y, Obj("Map_stage_01_a").transform.position.y));
		Do("wait 6.9");
		Assert.Equal(0f, Obj("triggerBlock").transform.position.y);
		Do("wait 1.2");
		Assert.Equal(new[] { 2.5f, 2.5f, 2.5f, 2.5f }, Speeds());
		Assert.Equal(0f, Obj("collider_Big").transform.localPosition.z);
		Do("wait 1.7");
		Assert.Equal(-200f, Obj("collider_Big").transform.localPosition.z);
		Assert.Equal(("0", "egg_normal"), (Text("ItemUsed"), Get<MeshRenderer>("eggImg").material.GetTexture("_MainTex").name));
		Assert.Null(Obj("MapItemEffect_Shield"));
	}

	[Fact]
	public void MapItemEffectRunsTheEffectSentByName() {
		StartPlay();
		Do("touch TriggerApple_egg3");
		GameObject effect = Obj("MapItemEffect");
		Do("touch MapItemEffect", "send MapItemEffect SpeedUp", "send MapItemEffect Magnet", "send MapItemEffect Clean", "send MapItemEffect ShieldEgg");
		Assert.Equal(new[] { 4f, 4f, 4f, 4f }, Speeds());
		Assert.Equal(0f, Obj("collider_Big").transform.localPosition.z);
		Assert.Equal(-2f, Obj("triggerBlock").transform.position.y);
		Assert.Equal(("1", "egg_shield"), (Text("ItemUsed"), Get<MeshRenderer>("eggImg").material.GetTexture("_MainTex").name));
		Get<Timer>("PlayTime").Seconds = 30;
		Do("wait 0.02", "send MapItemEffect TimeAdd");
		Assert.Equal(40f, Get<Timer>("PlayTime").Seconds);
		Assert.True(effect == null);
	}

	[Fact]
	public void ItemButtonsRunTheirEffects() {
		StartPlay();
		Freeze();
		Do("touch TriggerApple_egg3", "click ItemEffect_BigPlayer", "click ItemEffect_EggShield", "click ItemEffect_PassBlock");
		Assert.Equal(0f, Obj("collider_Big").transform.localPosition.z);
		Assert.True(Obj("Effect_ColliderBig").activeSelf);
		Assert.Equal(("1", "egg_shield"), (Text("ItemUsed"), Get<MeshRenderer>("eggImg").material.GetTexture("_MainTex").name));
		Assert.Equal((-2f, -1.7f), (Obj("triggerBlock").transform.position.y, Obj("Map_stage_01_a").transform.position.y));
		AssertAt("Item_Gold_map", 0, 0, 11);
		Do("wait 6.7");
		Assert.Equal(0f, Obj("triggerBlock").transform.position.y);
		Do("wait 3.1");
		Assert.Equal(-200f, Obj("collider_Big").transform.localPosition.z);
		Assert.Equal("0", Text("ItemUsed"));
		Assert.Null(Obj("ItemEffect_BigPlayer"));
		Assert.Null(Obj("ItemEffect_EggShield"));
	}

	[Fact]
	public void GoldAndTimePickups() {
		StartPlay();
		Do("touch GoldGet");
		Assert.Equal("10", Text("GUIT_Gold_Current"));
		Assert.False(Obj("GoldGet").activeSelf);
		Get<Timer>("PlayTime").Seconds = 20;
		// Another collider, such as an egg's, leaves the time item in place.
		SceneHost.Send(Obj("TimeGet"), new GameObject("egg").AddComponent<Collider>(), "OnTriggerEnter");
		Assert.Equal(20f, Get<Timer>("PlayTime").Seconds);
		Do("wait 0.02", "touch TimeGet");
		Assert.Equal(25f, Get<Timer>("PlayTime").Seconds);
		Assert.False(Obj("TimeGet").activeSelf);
	}

	[Fact]
	public void ClockWarnsThenEndsThePlay() {
		StartPlay();
		Freeze();
		Do("touch TriggerApple_egg3");
		Get<Timer>("PlayTime").Seconds = 11.5f;
		Do("wait 0.02");
		Assert.Equal("11", Text("PlayTime"));
		Assert.Equal(11f / 60f, Get<UISlider>("Time_Slider").sliderValue, 4);
		Assert.False(Obj("WarningFx").activeSelf);
		Do("wait 1.6");
		Assert.True(Obj("WarningFx").activeSelf);
		Do("wait 10");
		Assert.Null(Obj("Player"));
		Assert.Null(Obj("tailClon0"));
		Assert.Empty(GameObject.FindGameObjectsWithTag("egg"));
		Assert.Empty(GameObject.FindGameObjectsWithTag("apples"));
		Assert.True(Obj("EndMessage").activeSelf);
		Assert.False(Obj("WarningFx").activeSelf);
		Assert.False(Obj("ResultPopup").activeSelf);
		Do("wait 3");
		Assert.True(Obj("ResultPopup").activeSelf);
		Assert.Contains("Score Saved", log);
	}

	[Fact]
	public void FeverSpawnsATimeItemAtHalfAndGoldAtFull() {
		StartPlay();
		SetText("FeverCount", "40");
		Do("touch Apple_AD(Clone)", "wait 0.02");
		Assert.Equal("51", Text("FeverCount"));
		AssertAt("Item_Time_map", 0, 0, 11);
		Do("touch Item_Time_map");
		Assert.False(Obj("Item_Time_map").activeSelf);
		SetText("FeverCount", "100");
		Do("wait 0.02");
		Assert.Equal(1f, Get<UISlider>("Fever_Slider").sliderValue);
		Assert.True(Obj("FeverTitle").activeSelf);
		Assert.False(Obj("FeverTitleN").activeSelf);
		Assert.Equal("0", Text("FeverCount"));
		Do("touch Item_Gold_map");
		Assert.False(Obj("Item_Gold_map").activeSelf);
		Do("wait 9.6");
		Assert.Null(Obj("Item_Time_map"));
		Assert.Null(Obj("Item_Gold_map"));
		Assert.True(Obj("FeverTitleN").activeSelf);
		// A picked item hid itself, not its prefab: the next cycle shows both again.
		SetText("FeverCount", "50");
		Do("wait 0.02");
		Assert.True(Obj("Item_Time_map").activeSelf);
		SetText("FeverCount", "100");
		Do("wait 0.02");
		Assert.True(Obj("Item_Gold_map").activeSelf);
	}

	[Fact]
	public void ScoreCountsTheEggsUpEveryThreeSeconds() {
		// The first count, at the start, shows the score of no eggs.
		Do("scene play", "wait 0.05");
		SetText("totalEgg", "4");
		SetText("GUIT_Score_Current", "250");
		Do("wait 2.85");
		Assert.Equal("250", Text("GUIT_Score_Current"));
		List<string> shown = new List<string>();
		for (int i = 0; i < 30; i++) {
			Do("wait 0.02");
			shown.Add(Text("GUIT_Score_Current"));
		}
		Assert.Contains("300", shown);
		Assert.Contains("600", shown);
		Assert.Equal("650", shown.Last());
	}

	[Fact]
	public void AwsomeLettersComeFromTheirFile() {
		WriteLetters("1", "0", "1", "0", "0", "1");
		StartPlay();
		Assert.Equal(new[] { "1", "0", "1", "0", "0", "1" }, new[] { "A", "W", "S", "O", "M", "E" }.Select(l => Text("Awsome_" + l)));
	}

	[Fact]
	public void PlayEndSavesTheProfileAndTheLetters() {
		WriteProfile(goldTotal: 300);
		StartPlay();
		Freeze();
		SetText("GUIT_Score_Current", "700");
		SetText("GUIT_Gold_Current", "30");
		SetText("Awsome_W", "1");
		Get<Timer>("PlayTime").Seconds = 0.01f;
		Do("wait 0.1");
		Assert.Equal(("700", "30", "300"), (Saved("example.xml", "row2/S2"), Saved("example.xml", "row3/G1"), Saved("example.xml", "row3/G2")));
		Assert.Equal(("0", "1"), (Saved("awsome.xml", "row1"), Saved("awsome.xml", "row2")));
	}

	[Fact]
	public void SavedLettersReadBack() {
		StartPlay();
		SetText("Awsome_O", "1");
		Obj("EndMessage").GetComponent<xml_save_awsome>().XmlSave();
		SetText("Awsome_O", "0");
		Get<xml_read_awsome>("xml_read_awsome").XmlRead();
		Assert.Equal(new[] { "0", "0", "0", "1", "0", "0" }, new[] { "A", "W", "S", "O", "M", "E" }.Select(l => Text("Awsome_" + l)));
	}

	[Fact]
	public void PauseButtonResumes() {
		StartPlay();
		Time.timeScale = 0;
		Do("click GamePause");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Obj("HideObj").activeSelf);
	}

	[Fact]
	public void ClickHelpersAddScoreAndGoldAndLogTheClickPoint() {
		StartPlay();
		Do("click Click_Count", "click Click_Count_Gold", "fire 3 4");
		Assert.Equal(("100", "100"), (Text("GUIT_Score_Current"), Text("GUIT_Gold_Current")));
		Assert.Contains("(3.0, 4.0, 0.0)", log);
	}

	[Fact]
	public void ItemTimerCountsDownAndGoes() {
		Do("scene play", "wait 5");
		Assert.Equal("5", Text("Tx_Item_Timer"));
		Do("wait 5.2");
		Assert.Equal("0", Text("Tx_Item_Timer"));
		Assert.Null(Obj("Item_Timer"));
	}
}
