/*
 * Builds the title, shop, result and tools scenes, with objects and labels named as the scripts
 * look them up. Build picks a builder by name and returns false for any other name, including
 * null. Loader and saver scripts are wired by field name to one ProfileLabels set per scene. So
 * what a scene reads from the save file is what it shows, and in the result scene it is also what
 * gets written back.
 */
using UnityEngine;

// The title, shop, result and tools scenes, built as the scripts look them up.
public partial class Game {

	bool Build(string name) {
		switch (name) {
		case "title": Title(); return true;
		case "shop": Shop(); return true;
		case "play": Play(); return true;
		case "result": Result(); return true;
		case "tools": Tools(); return true;
		}
		return false;
	}

	static void Title() {
		// The title keeps the default GUIT_Life name.
		Profile profile = ProfileLabels();
		UI("Tx_Gold_Count_T");
		UI("Score2");
		UI("ID_User");
		Srart_data_Load load = Obj("Srart_data_Load").AddComponent<Srart_data_Load>();
		WireProfile(load.GetComponent<xml_read_public>(), profile);
		// The loader's Tx fields point at the same labels its reader fills.
		Set(load, "TxGoldTotal", profile.GoldTotal, "TxScoreBest", profile.ScoreBest, "TxID", profile.ID);

		GUIText serverId = Label("GUIT_ServerID");
		Obj("Server_ID_Load").AddComponent<Server_ID_Load>().ServerId = serverId;
		// The save side gets the profile ID label; the load side gets a label of its own.
		Obj("Server_ID_Save").AddComponent<Server_ID_Save>().UserId = profile.ID;

		GUIText soundOption = Label("SoundOption");
		Sound_On_Off on = Obj("Sound_On").AddComponent<Sound_On_Off>();
		on.SoundOption = soundOption;
		// Both buttons share SoundOption and differ only in OnOff, 1 or 0.
		on.OnOff = "1";
		Sound_On_Off off = Obj("Sound_Off").AddComponent<Sound_On_Off>();
		off.SoundOption = soundOption;
		off.OnOff = "0";
		Obj("xml_create_option").AddComponent<xml_create_option>();

		Obj("Sound_BGM_outGame").AddComponent<AudioSource>().Play();
		Obj("stopAudio").AddComponent<stopAudio>().audio.Play();
		Obj("BN_Destroy_Obj").AddComponent<BN_Destroy_Obj>();
	}

	static void Shop() {
		// The shop makes its three slot labels directly, with the profile's names and all starting
		// at 0.
		GUIText[] slots = { Label("GUIT_ItemS_A", "0"), Label("GUIT_ItemS_B", "0"), Label("GUIT_ItemS_C", "0") };
		Obj("Panel");
		xml_itemP_read prices = Obj("xml_itemP_read").AddComponent<xml_itemP_read>();
		prices.PriceAsset = Asset("price.xml");
		prices.itemPrice1 = Label("GUIT_Price_1");
		prices.itemPrice2 = Label("GUIT_Price_2");
		prices.itemPrice3 = Label("GUIT_Price_3");
		prices.itemPrice4 = Label("GUIT_Price_4");
		prices.itemPrice5 = Label("GUIT_Price_5");
		// Makes ten UI labels: item_price_1 to 5 and item_price_s1 to 5.
		for (int i = 1; i <= 5; i++) {
			UI("item_price_" + i);
			UI("item_price_s" + i);
		}
		GameObject[] items = ItemButtons(true);
		for (int i = 0; i < items.Length; i++) {
			// Button i + 1 buys item prefab i, so BN_item_buy_1 buys Item_TimeAdd. Every button
			// shares the three slot labels.
			BN_item_buy buy = Obj("BN_item_buy_" + (i + 1)).AddComponent<BN_item_buy>();
			buy.Item1 = items[i];
			buy.ItemS_A = slots[0];
			buy.ItemS_B = slots[1];
			buy.ItemS_C = slots[2];
		}
		UI("Tx_Item_info");
		Obj("text_item_info").AddComponent<text_item_info>();
	}

	static void Result() {
		Profile profile = ProfileLabels();
		foreach (string name in new[] { "Tx_Gold_Count", "Tx_Gold_Count_T", "Tx_Score", "Tx_HighScore_count" }) UI(name);
		Result_Gold_Score result = Obj("Result_Gold_Score").AddComponent<Result_Gold_Score>();
		// The reader and the saver on this object share the same profile labels. Only the read
		// side fills AwsomeCount, because xml_save_public has no such field.
		WireProfile(result.GetComponent<xml_read_public>(), profile);
		WireProfile(result.GetComponent<xml_save_public>(), profile);
		Set(result, "TxGoldTotal", profile.GoldTotal, "TxGoldCurrent", profile.GoldCurrent, "TxScoreBest", profile.ScoreBest,
			"TxScoreCurrent", profile.ScoreCurrent, "TxAwsomeCount", profile.AwsomeCount,
			"TitleScore", Obj("TitleScore", null, false), "TitleNewScore", Obj("TitleNewScore", null, false),
			"DbSave", Obj("DbSave", null, false), "ScoreSound", Obj("ScoreSound", null, false));
		// The reset's saver shares those labels too.
		WireProfile(Obj("Result_data_reset").AddComponent<Result_data_reset>().GetComponent<xml_save_public>(), profile);
	}

	static void Tools() {
		// Gold starts at 1000, and the three text scripts share it along with Life.
		GUIText gold = Label("Gold", "1000");
		GUIText life = Label("Life");
		foreach (string script in new[] { "text_save", "text_read", "text_save_read" })
			Set(Add(Obj(script), script), "Gold", gold, "Life", life);
		Profile profile = ProfileLabels();
		WireProfile(Obj("xml_read").AddComponent<xml_read>(), profile);
		WireProfile(Obj("xml_save").AddComponent<xml_save>(), profile);
		// Each of these three scripts gets labels named by its own prefix, kept apart from the
		// profile labels.
		OwnLabels(Obj("xml_read_save").AddComponent<xml_read_save>(), "Bundled_").GameAsset = Asset("profile.xml");
		OwnLabels(Obj("xml_read_start").AddComponent<xml_read_start>(), "Start_");
		OwnLabels(Obj("xml_read_ex_a").AddComponent<xml_read_ex_a>(), "ExA_").GameAsset = Asset("example_a.xml");
		// PlayTimer gets its own inactive EndMessage and Result, and an active BnBox.
		Set(Obj("PlayTimer").AddComponent<PlayTimer>(), "timeText", Label("PlayTimer_Time"), "endMessage", Obj("EndMessage", null, false),
			"result", Obj("Result", null, false), "BnBox", Obj("BnBox"));
		Obj("data_read_write").AddComponent<data_read_write>();
	}
}
