/*
 * Checks the title and shop scenes: labels filled from the save files, files and volume changed by
 * button clicks, the out-of-game music, and item buying. Each test seeds files, runs a scene,
 * clicks or waits, and then compares labels, saved XML nodes, object positions and log lines.
 */
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>Jobs 1 to 9: the title and shop scenes.</summary>
public class TitleShopTests : SceneTest {

	[Fact]
	public void TitleShowsTheSavedProfile() {
		WriteProfile(id: "kim", best: 12345, goldTotal: 1500);
		Do("scene title", "wait 0.02");
		// Numbers from the profile are shown with thousands separators, so 1500 becomes 1,500 and
		// 12345 becomes 12,345.
		Assert.Equal("1,500", Text("Tx_Gold_Count_T"));
		Assert.Equal("12,345", Text("Score2"));
		Assert.Equal("kim", Text("ID_User"));
	}

	[Fact]
	public void TitleShowsTheServerId() {
		File.WriteAllText(DataFile("ServerID.xml"), "<rows><row1>srv7</row1></rows>");
		Do("scene title", "wait 0.02");
		Assert.Equal("srv7", Text("GUIT_ServerID"));
	}

	[Fact]
	public void ServerIdSaveAppendsTwelveTimeDigits() {
		WriteProfile(id: "kim");
		Do("scene title", "wait 0.02", "click Server_ID_Save");
		// The saved server id is the profile id followed by exactly twelve digits and nothing
		// else.
		Assert.Matches(new Regex("^kim[0-9]{12}$"), Saved("ServerID.xml", "row1"));
	}

	[Fact]
	public void SoundButtonsSaveTheOptionAndSetTheVolume() {
		Do("scene title", "wait 0.02", "click Sound_Off");
		Assert.Equal(("0", "0", 0f), (Saved("Option.xml", "row1"), Text("SoundOption"), AudioListener.volume));
		Do("click Sound_On");
		Assert.Equal(("1", "1", 1f), (Saved("Option.xml", "row1"), Text("SoundOption"), AudioListener.volume));
	}

	[Fact]
	public void DefaultOptionIsSoundOn() {
		// Creating the option file after sound was turned off writes 1 again, so the created
		// default is sound on.
		Do("scene title", "wait 0.02", "click Sound_Off", "click xml_create_option");
		Assert.Equal("1", Saved("Option.xml", "row1"));
	}

	[Fact]
	public void OutOfGameMusicStopsAndGoes() {
		Do("scene title");
		// The music plays as the scene starts and has stopped by the end of the first wait.
		Assert.True(Get<AudioSource>("stopAudio").isPlaying);
		Do("wait 0.02");
		Assert.False(Get<AudioSource>("stopAudio").isPlaying);
		Do("click BN_Destroy_Obj");
		Assert.Null(Obj("Sound_BGM_outGame"));
	}

	[Fact]
	public void ShopShowsThePriceList() {
		Do("scene shop", "wait 0.02");
		Assert.Equal(("100", "100"), (Text("item_price_1"), Text("item_price_s1")));
		Assert.Equal(("500", "500"), (Text("item_price_5"), Text("item_price_s5")));
	}

	[Fact]
	public void EachBuyFillsTheNextSlotUntilFull() {
		Do("scene shop", "wait 0.02", "click BN_item_buy_2");
		Assert.Equal(("1", "0", "0"), (Text("GUIT_ItemS_A"), Text("GUIT_ItemS_B"), Text("GUIT_ItemS_C")));
		// Bought items fill the slots in buy order at x = -145, 0 and 145, all at a height of 178.
		// The last item is also checked as a child of Panel.
		AssertAt("Item_ChrFast(Clone)", -145, 178, 0);
		Do("click BN_item_buy_5", "click BN_item_buy_1");
		Assert.Equal(("1", "1", "1"), (Text("GUIT_ItemS_A"), Text("GUIT_ItemS_B"), Text("GUIT_ItemS_C")));
		AssertAt("Item_PassBlock(Clone)", 0, 178, 0);
		AssertAt("Item_TimeAdd(Clone)", 145, 178, 0);
		Assert.Equal(Obj("Panel").transform, Obj("Item_TimeAdd(Clone)").transform.parent);
		Do("click BN_item_buy_3");
		// A fourth buy only logs the full message and creates no clone.
		Assert.Contains("Item Full!!!", log);
		Assert.Null(Obj("Item_BigPlayer(Clone)"));
	}

	[Fact]
	public void SlotInfoTellsWhenTheSlotsAreFull() {
		Do("scene shop", "wait 0.02");
		Assert.Equal("Select up to 3 Items per game.", Text("Tx_Item_info"));
		// Two buys leave the info text unchanged, and it switches to the full message only after
		// the third buy and a wait.
		Do("click BN_item_buy_1", "click BN_item_buy_1", "wait 0.02");
		Assert.Equal("Select up to 3 Items per game.", Text("Tx_Item_info"));
		Do("click BN_item_buy_1", "wait 0.02");
		Assert.Equal("Item is full!!", Text("Tx_Item_info"));
	}
}
