/*
 * Builds the play scene in three steps. First come the labels the play scripts find by name, and
 * the board with a player that has four movers, two tagged colliders, four run meshes and a first
 * tail segment. Next come the prefabs those scripts instantiate. Last come the scripts themselves,
 * each wired through Set by field name to labels, prefabs and objects made before it. One map.xml
 * asset, one effect prefab and one tail prefab are shared by every script given them. The
 * Controller's Handle is kept in the static handle so that Do's drag can move it.
 */
using UnityEngine;

// The play scene: the board, the player and its tail, the labels, the pickups and the prefabs
// that the play scripts look up or are wired to. Effects and art are blank placeholders.
public partial class Game {
	/// <summary>
	/// Only Play sets this; until then, Do's drag reports that there is no handle.
	/// </summary>
	static GameObject handle;

	static void Play() {
		// In play the life label is named LifeCount and starts at 3.
		Profile profile = ProfileLabels("LifeCount");
		profile.Life.text = "3";
		// PlayTime starts at 59. Timer, TimeGet, Score and Time_Slider all get this one label.
		GUIText playTime = Label("PlayTime", "59");
		GUIText totalEgg = Label("totalEgg", "0");
		GUIText fever = Label("FeverCount", "0");
		Label("AppleNumber_A", "1");
		Label("AppleNumber_B", "1");
		Label("EggComboCount", "0");
		Label("ItemUsed", "0");
		// Awsome_A to Awsome_E are the six names xml_save_awsome finds.
		foreach (string letter in new[] { "A", "W", "S", "O", "M", "E" }) Label("Awsome_" + letter, "0");
		UILabel combo = UI("L_Combo_count");
		// The label and FX_Switch both start disabled. Once enabled, FX_Switch copies
		// EggComboCount, made above, by name on each Update.
		combo.enabled = false;
		combo.gameObject.AddComponent<FX_Switch>().enabled = false;
		UI("Tx_Item_Timer");

		// The board and the player, its colliders, run meshes and first tail segment.
		GameObject panel = Obj("Panel");
		GameObject mapItem = Obj("Map_Item");
		GameObject triggerBlock = Obj("triggerBlock");
		At(Obj("Map_stage_01_a"), 0, -1.9f, 10.45f);
		GameObject player = At(Obj("Player"), 0, 0, 11);
		player.tag = "Player";
		// All four movers start disabled, so the player stands still until a script enables one.
		player.AddComponent<Move_up>().enabled = false;
		player.AddComponent<Move_down>().enabled = false;
		player.AddComponent<Move_left>().enabled = false;
		player.AddComponent<Move_right>().enabled = false;
		GameObject collider = Obj("collider", player);
		collider.tag = "Player";
		collider.AddComponent<Collider>();
		GameObject colliderBig = Obj("collider_Big", player);
		colliderBig.tag = "BigPlayer";
		colliderBig.AddComponent<Collider>();
		// collider_Big sits 200 units behind the player along local z.
		colliderBig.transform.localPosition = new Vector3(0, 0, -200);
		GameObject[] run = new GameObject[4];
		string[] ways = { "Up", "Down", "Left", "Right" };
		for (int i = 0; i < 4; i++) run[i] = Obj("Ch_D_Run_" + ways[i], player);
		// Only the Down mesh is shown at first.
		foreach (GameObject mesh in run) mesh.AddComponent<MeshRenderer>().enabled = mesh == run[1];
		Obj("Effect_ColliderBig", player);
		// It is placed at z 10.2, 0.8 behind the player at z 11. That equals SnakeBody's
		// followDistance, and SnakeBody moves only beyond it, so the segment stays put until the
		// player moves away.
		GameObject firstTail = At(Obj("tailClon0"), 0, 0, 10.2f);
		firstTail.AddComponent<SnakeBody>().goLeader = player;

		// Prefabs: the tail egg, the apples, egg items, AWSOME letters and effects.
		GameObject fx = Prefab("Fx");
		GameObject tail = Prefab("tail", "egg");
		// The prefab's own SnakeBody is disabled, and its tag is egg.
		tail.AddComponent<SnakeBody>().enabled = false;
		Set(tail.AddComponent<crack_egg>(), "CrackFx", fx, "CrackSound", Prefab("Sound_EggCrack"));
		GameObject eggImg = Obj("eggImg", tail);
		eggImg.tag = "eggImg";
		// The egg image starts with NormalTexture, the same instance the shield effects are given.
		eggImg.AddComponent<MeshRenderer>().material.SetTexture("_MainTex", NormalTexture);
		SceneHost.MakePrefab(tail);
		GameObject[] eggItems = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			// i from 0 to 3 gives EggItem3, 5, 7 and 9, each with the script of the same number.
			eggItems[i] = Prefab("EggItem" + (3 + 2 * i));
			Set(Add(eggItems[i], "TriggerApple_egg" + (3 + 2 * i)), "tail", tail, "FxObject", fx, "getFx", fx);
		}
		GameObject[] letters = new GameObject[6];
		// Each name takes one letter of AWSOME: AwsomeA, AwsomeW, AwsomeS, AwsomeO, AwsomeM,
		// AwsomeE.
		for (int i = 0; i < 6; i++) letters[i] = Prefab("Awsome" + "AWSOME"[i]);
		// One map asset is shared by the apples and the three map readers.
		TextAsset map = Asset("map.xml");
		string[] appleKinds = { "AD", "BC" };
		GameObject[] apples = new GameObject[2];
		// The Apple_AD and Apple_BC pairs run TriggerApple_AD and TriggerApple_BC. They get the
		// egg items and letters through fields of those names.
		for (int i = 0; i < 2; i++)
			apples[i] = Apples("Apple_" + appleKinds[i], "TriggerApple_" + appleKinds[i], "tail", tail, "FxObject100", fx, "getFx", fx, "MapAsset", map,
				"EggItem3", eggItems[0], "EggItem5", eggItems[1], "EggItem7", eggItems[2], "EggItem9", eggItems[3],
				"AwsomeA", letters[0], "AwsomeW", letters[1], "AwsomeS", letters[2], "AwsomeO", letters[3], "AwsomeM", letters[4], "AwsomeE", letters[5]);
		GameObject goldItem = Prefab("Item_Gold");
		Set(goldItem.AddComponent<GoldGet>(), "target", goldItem, "FxObj", fx, "getFx", fx);
		GameObject timeItem = Prefab("Item_Time");
		Set(timeItem.AddComponent<TimeGet>(), "collider", collider, "target", timeItem, "timeText", playTime, "FxObj", fx);
		// Only the first of these, Item_TimeAdd, goes to the slot loader below.
		GameObject[] itemPrefabs = ItemButtons(true);

		// Play start, the clock, the score, the sliders and the start delay.
		PlaySrart_data_Load start = Obj("PlaySrart_data_Load").AddComponent<PlaySrart_data_Load>();
		WireProfile(start.GetComponent<xml_read_public>(), profile);
		Item_slot_Load slots = start.GetComponent<Item_slot_Load>();
		slots.Item1 = itemPrefabs[0];
		// The slot labels start at 0, so PutItem places nothing until the save file is read into
		// them.
		slots.ItemS_A = profile.ItemSlot1;
		slots.ItemS_B = profile.ItemSlot2;
		slots.ItemS_C = profile.ItemSlot3;

		// EndMessage starts inactive, and its save script shares the profile labels.
		GameObject endMessage = Obj("EndMessage", null, false);
		WireProfile(endMessage.AddComponent<PlayEnd_data_Save>().GetComponent<xml_save_public>(), profile);
		GameObject walls = Obj("WallBlock");
		// WallBlock gets the first tail segment and the four run meshes in Up, Down, Left, Right
		// order.
		Set(walls.AddComponent<WallBlock>(), "player", player, "collider", collider, "life", profile.Life, "bumpFx", fx, "eggCrackFx", fx,
			"tail", firstTail, "ChAniUp", run[0], "ChAniDown", run[1], "ChAniLeft", run[2], "ChAniRight", run[3]);
		// The result and warning objects start inactive; BackkeyPopup is active.
		Set(playTime.gameObject.AddComponent<Timer>(), "timeText", playTime, "player", player, "FirstTail", firstTail, "endMessage", endMessage,
			"result", Obj("ResultPopup", null, false), "warningFx", Obj("WarningFx", null, false), "WallBlock", walls, "backkeyPopup", Obj("BackkeyPopup"));
		Set(Obj("Score").AddComponent<Score>(), "eggCount", totalEgg, "ScoreText", profile.ScoreCurrent, "TimeText", playTime);
		// UISlider is added before Time_Slider on the same object.
		Obj("Time_Slider").AddComponent<UISlider>().gameObject.AddComponent<Time_Slider>().timeText = playTime;
		GameObject feverSlider = Obj("Fever_Slider");
		feverSlider.AddComponent<UISlider>();
		Set(feverSlider.AddComponent<Fever_Slider>(), "FeverText", fever, "FeverTitle", Obj("FeverTitle", null, false), "FeverTitleN", Obj("FeverTitleN"),
			"FeverItem", goldItem, "TimeItem", timeItem);

		// The Controller starts inactive and is the object Start_Delay gets. Handle is its child
		// and is held directly, since Find does not reach objects under an inactive parent.
		GameObject controller = Obj("Controller", null, false);
		handle = Obj("Handle", controller);
		touch_drag_CHdirection steering = controller.AddComponent<touch_drag_CHdirection>();
		Set(steering, "box", handle, "target", player, "collider", collider, "ChAniUp", run[0], "ChAniDown", run[1], "ChAniLeft", run[2], "ChAniRight", run[3],
			"WaySignUp", Obj("WaySign_Up", null, false), "WaySignDown", Obj("WaySign_Down", null, false),
			"WaySignLeft", Obj("WaySign_Left", null, false), "WaySignRight", Obj("WaySign_Right", null, false));
		Set(Obj("Start_Delay").AddComponent<Start_Delay>(), "delayObj1", player, "delayObj2", Obj("GoSign", null, false), "controller", controller);

		// The map loaders and the AWSOME letters.
		Set(Obj("xml_read_MapBlock").AddComponent<xml_read_MapBlock>(), "MapAsset", map, "Block", Prefab("Block"), "BlockY", -0.35f);
		Set(Obj("xml_read_MapItem").AddComponent<xml_read_MapItem>(), "MapAsset", map, "Item1", apples[0], "Item2", apples[1], "ItemY", -0.35f);
		Set(Obj("xml_read_Map").AddComponent<xml_read_Map>(), "MapAsset", map, "Block", Prefab("Block_old"));
		Obj("xml_read_awsome").AddComponent<xml_read_awsome>();

		// Pickups and buttons placed in the scene, one of each, off the board.
		foreach (string box in new[] { "up", "down", "left", "right" })
			Set(Add(Obj("TriggerBox_" + box), "TriggerBox_" + box), "bumpFx", fx, "eggCrackFx", fx, "eggCrackSound", fx);
		// The simple apple pair takes only tail and FxObject, and the scene's TriggerApple points
		// at it.
		GameObject simpleApple = Apples("Apple_Simple", "TriggerApple", "tail", tail, "FxObject", fx);
		Set(Obj("TriggerApple").AddComponent<TriggerApple>(), "Apple", simpleApple, "tail", tail, "FxObject", fx);
		GameObject apple3 = Obj("TriggerApple3");
		// Tagged apples, like the apple prefabs.
		apple3.tag = "apples";
		Set(apple3.AddComponent<TriggerApple3>(), "player", player, "apple", apple3, "tail", tail, "totalEgg", totalEgg, "Score", profile.ScoreCurrent,
			"Fever", fever, "nextApple", Obj("NextApple", null, false), "FxObject", fx);
		// Scene copies of the egg pickups, with the same names and scripts as the prefabs but no
		// tag set.
		for (int i = 0; i < 4; i++)
			Set(Add(Obj("TriggerApple_egg" + (3 + 2 * i)), "TriggerApple_egg" + (3 + 2 * i)), "tail", tail, "FxObject", fx, "getFx", fx);
		// Makes five effect objects, each with the script of its name.
		foreach (string effect in new[] { "TimeAdd", "SpeedUp", "Magnet", "Shield", "Clean" })
			Set(Add(Obj("MapItemEffect_" + effect), "MapItemEffect_" + effect), "ItemFx", fx, "getFx", fx);
		// Find reaches MapItemEffect_Shield because Obj made it active.
		Set(GameObject.Find("MapItemEffect_Shield").GetComponent<MapItemEffect_Shield>(), "ShieldTexture", ShieldTexture, "NormalTexture", NormalTexture);
		Set(Obj("MapItemEffect").AddComponent<MapItemEffect>(), "ItemFx1", fx, "ItemFx2", fx, "ItemFx3", fx, "ItemFx4", fx, "ItemFx5", fx,
			"ShieldTexture", ShieldTexture, "NormalTexture", NormalTexture);
		// The scene's gold and time pickups target themselves, as the prefab ones do.
		GameObject gold = Obj("GoldGet");
		Set(gold.AddComponent<GoldGet>(), "target", gold, "FxObj", fx, "getFx", fx);
		GameObject time = Obj("TimeGet");
		Set(time.AddComponent<TimeGet>(), "collider", collider, "target", time, "timeText", playTime, "FxObj", fx);
		// Makes the scene set of item buttons; the returned array is not kept.
		ItemButtons(false);

		// The pause button and the helpers.
		Obj("GamePause").AddComponent<GamePause>().HideObj = Obj("HideObj", null, false);
		Obj("Click_Count").AddComponent<Click_Count>();
		Obj("Click_Count_Gold").AddComponent<Click_Count_Gold>();
		Obj("Mouse_Click_Position").AddComponent<Mouse_Click_Position>();
		// UiLabel holds a name, which matches the Tx_Item_Timer label made at the start of Play.
		Obj("Item_Timer").AddComponent<Item_Timer>().UiLabel = "Tx_Item_Timer";
	}

	/// <summary>Two apple prefabs of one name whose Apple fields point at each other: the apple that an
	/// eaten copy makes is a copy of the other, so it is named "name(Clone)" too. Returns the first.</summary>
	static GameObject Apples(string name, string script, params object[] wiring) {
		// Both copies share one name and the apples tag.
		GameObject first = Prefab(name, "apples");
		GameObject second = Prefab(name, "apples");
		// The shared wiring is applied first and Apple last, so each copy ends up pointing at the
		// other.
		Set(Set(Add(first, script), wiring), "Apple", second);
		Set(Set(Add(second, script), wiring), "Apple", first);
		return first;
	}
}
