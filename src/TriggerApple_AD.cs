/*
 * Handles a pickup that the player touches: it grows the snake by one tail segment and spawns two
 * effects at the player. It also bumps several counters kept as on-screen text and places the next
 * pickups at map cells. Start runs XmlRead, which loads cell codes from the MapAsset XML into
 * string fields. When a player collider enters the trigger, GetApple reads and writes named scene
 * objects, resolves cell codes to positions through BlockPosition, and then destroys this object.
 * All counters live in GUIText strings, so every step parses text, adds to it and writes it back.
 */
using UnityEngine;
using System.Xml;

public class TriggerApple_AD : MonoBehaviour {

	/// <summary>
	/// Prefab that GetApple instantiates to place the next pickup of this kind. It is parented
	/// under "Map_Item".
	/// </summary>
	public GameObject Apple;
	/// <summary>
	/// Prefab for a new snake segment. GetApple chains it to the previous "tailClon" object through
	/// its SnakeBody component.
	/// </summary>
	public GameObject tail;
	public GameObject FxObject100;
	public GameObject getFx;
	public TextAsset MapAsset;
	/// <summary>
	/// The four EggItem prefabs are spawned at fixed row-4 cells when the combo count before this
	/// pickup hits particular values.
	/// </summary>
	public GameObject EggItem3;
	public GameObject EggItem5;
	public GameObject EggItem7;
	public GameObject EggItem9;
	/// <summary>
	/// The six Awsome prefabs are each spawned at a row-5 cell at one combo value, and only while
	/// the matching "Awsome_X" text reads "0".
	/// </summary>
	public GameObject AwsomeA;
	public GameObject AwsomeW;
	public GameObject AwsomeS;
	public GameObject AwsomeO;
	public GameObject AwsomeM;
	public GameObject AwsomeE;

	/// <summary>
	/// Cell codes read by XmlRead, such as "i43", later turned into world positions by
	/// BlockPosition. The first digit is the XML row; the rest is the child index, except that row
	/// 1's p10 lands in p20. They stay null until XmlRead has run.
	/// </summary>
	string p11;
	string p12;
	string p13;
	string p14;
	string p15;
	string p16;
	string p17;
	string p18;
	string p19;
	string p20;
	string p21;
	string p22;
	string p23;
	string p24;
	string p25;
	string p26;
	string p27;
	string p28;
	string p29;
	string p30;
	string p31;
	string p32;
	string p33;
	string p34;
	string p35;
	string p41;
	string p42;
	string p43;
	string p44;
	string p51;
	string p52;
	string p53;
	string p54;
	string p55;
	string p56;
	
	/// <summary>
	/// Fills the cell-code fields from the map asset, so GetApple can resolve spawn positions.
	/// </summary>
	void Start () {
		XmlRead();
	}
	/// <summary>
	/// Both tags lead to the same pickup. Any other collider is ignored, so this object stays in
	/// the scene.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		if(other.gameObject.tag == "Player"){
			GetApple();
		}
		if(other.gameObject.tag == "BigPlayer"){
			GetApple();
		}
	}
	/// <summary>
	/// Does the whole pickup in one pass: grow the tail, spawn effects, update counters, place the
	/// next apple and any combo items, then remove this pickup.
	/// </summary>
	void GetApple() {
		// The loop body runs exactly once, so each pickup adds one segment.
		for(int i = 0; i < 1; i++){
			GameObject myTailClon = Instantiate(tail) as GameObject;
			// The count is taken after Instantiate, so whether the new clone is counted depends on
			// the tail prefab's tag. With N egg-tagged objects, the clone is named "tailClonN" and
			// follows "tailClon(N-1)". If no object has that name, Find returns null and the next
			// line throws.
			int tailCloneNum = GameObject.FindGameObjectsWithTag("egg").Length;
			myTailClon.gameObject.name = "tailClon" + tailCloneNum;
			GameObject goFindTailClon = GameObject.Find("tailClon"+(tailCloneNum - 1));
			// The new segment starts exactly on its leader and is then moved by SnakeBody through
			// goLeader.
			myTailClon.transform.position = goFindTailClon.transform.position;
			myTailClon.GetComponent<SnakeBody>().enabled = true;
			myTailClon.GetComponent<SnakeBody>().goLeader = goFindTailClon;
			tailCloneNum = tailCloneNum + 1;
		}
		GameObject myFx = Instantiate(FxObject100) as GameObject;
		// Looks up the object by the name "Player", even when the trigger came from a "BigPlayer"
		// tagged collider. Both effects go to the player's x and z at a fixed height of 1.
		GameObject goFindPlayer = GameObject.Find("Player").gameObject;
		float playerX = goFindPlayer.transform.position.x;
		float playerZ = goFindPlayer.transform.position.z;
		myFx.transform.position = new Vector3(playerX, 1,playerZ);
		GameObject myGetFx = Instantiate(getFx) as GameObject;
		GameObject goGetFindPlayer = GameObject.Find("Player").gameObject;
		float playerGetFxX = goGetFindPlayer.transform.position.x;
		float playerGetFxZ = goGetFindPlayer.transform.position.z;
		myGetFx.transform.position = new Vector3(playerGetFxX, 1,playerGetFxZ);
		
		GUIText appleCount = GameObject.Find("totalEgg").guiText;
		string appleCountString = appleCount.guiText.text;
		int appleCountInt = 0;
		// If the text does not parse, TryParse leaves 0, so the counter restarts from the
		// increment; for example "abc" becomes "1".
		int.TryParse(appleCountString, out appleCountInt);
		int appleAddCount = appleCountInt + 1;
		appleCount.guiText.text = appleAddCount.ToString ();
		
		GUIText scoreCount = GameObject.Find("GUIT_Score_Current").guiText;
		string scoreCountString = scoreCount.guiText.text;
		int scoreCountInt = 0;
		int.TryParse(scoreCountString, out scoreCountInt);
		// Each pickup adds 100 points; for example "2500" becomes "2600".
		int scoreAddCount = scoreCountInt + 100;
		scoreCount.guiText.text = scoreAddCount.ToString ();
		
		GUIText feverCount = GameObject.Find("FeverCount").guiText;
		string feverCountString = feverCount.guiText.text;
		int feverCountInt = 0;
		int.TryParse(feverCountString, out feverCountInt);
		// Each pickup adds 10 to the fever text.
		int feverAddCount = feverCountInt + 10;
		feverCount.guiText.text = feverAddCount.ToString ();
		
		
		// The AppleNumber_A text is a cycling slot index from 1 to 10. Values 1 to 9 place the
		// next apple at p12 to p20, and 10 places it at p11. Any other text places no apple.
		GUIText adNumber = GameObject.Find("AppleNumber_A").guiText;
		string adNumberStr = adNumber.guiText.text;
		if(adNumberStr == "1"){
			GameObject myApple = Instantiate(Apple) as GameObject;
			// Parenting happens before the position is set, and position is in world space, so the
			// apple lands on the cell regardless of where Map_Item sits. Only localScale is
			// relative to the parent.
			myApple.transform.parent = GameObject.Find ("Map_Item").transform;
			myApple.transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);
			Vector3 p12Position = (BlockPosition(p12));
			myApple.transform.position = p12Position;
		}
		if(adNumberStr == "2"){
			GameObject myApple = Instantiate(Apple) as GameObject;
			myApple.transform.parent = GameObject.Find ("Map_Item").transform;
			myApple.transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);
			Vector3 p13Position = (BlockPosition(p13));
			myApple.transform.position = p13Position;
		}
		if(adNumberStr == "3"){
			GameObject myApple = Instantiate(Apple) as GameObject;
			myApple.transform.parent = GameObject.Find ("Map_Item").transform;
			myApple.transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);
			Vector3 p14Position = (BlockPosition(p14));
			myApple.transform.position = p14Position;
		}
		if(adNumberStr == "4"){
			GameObject myApple = Instantiate(Apple) as GameObject;
			myApple.transform.parent = GameObject.Find ("Map_Item").transform;
			myApple.transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);
			Vector3 p15Position = (BlockPosition(p15));
			myApple.transform.position = p15Position;
		}
		if(adNumberStr == "5"){
			GameObject myApple = Instantiate(Apple) as GameObject;
			myApple.transform.parent = GameObject.Find ("Map_Item").transform;
			myApple.transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);
			Vector3 p16Position = (BlockPosition(p16));
			myApple.transform.position = p16Position;
		}
		if(adNumberStr == "6"){
			GameObject myApple = Instantiate(Apple) as GameObject;
			myApple.transform.parent = GameObject.Find ("Map_Item").transform;
			myApple.transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);
			Vector3 p17Position = (BlockPosition(p17));
			myApple.transform.position = p17Position;
		}
		if(adNumberStr == "7"){
			GameObject myApple = Instantiate(Apple) as GameObject;
			myApple.transform.parent = GameObject.Find ("Map_Item").transform;
			myApple.transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);
			Vector3 p18Position = (BlockPosition(p18));
			myApple.transform.position = p18Position;
		}
		if(adNumberStr == "8"){
			GameObject myApple = Instantiate(Apple) as GameObject;
			myApple.transform.parent = GameObject.Find ("Map_Item").transform;
			myApple.transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);
			Vector3 p19Position = (BlockPosition(p19));
			myApple.transform.position = p19Position;
		}
		if(adNumberStr == "9"){
			GameObject myApple = Instantiate(Apple) as GameObject;
			myApple.transform.parent = GameObject.Find ("Map_Item").transform;
			myApple.transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);
			Vector3 p20Position = (BlockPosition(p20));
			myApple.transform.position = p20Position;
		}
		if(adNumberStr == "10"){
			GameObject myApple = Instantiate(Apple) as GameObject;
			myApple.transform.parent = GameObject.Find ("Map_Item").transform;
			myApple.transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);
			Vector3 p11Position = (BlockPosition(p11));
			myApple.transform.position = p11Position;
		}
		
		int adNumberValue = 0;
		// Advances the slot index with wraparound: "10" parses to 10, becomes 11, and is reset to
		// 1. A non-numeric text becomes 0 + 1 = 1.
		int.TryParse(adNumberStr, out adNumberValue);
		int adAddValue = adNumberValue + 1;
		if(adAddValue > 10){
			adAddValue = 1;
			adNumber.guiText.text = adAddValue.ToString();
		}
		// After a wrap, adAddValue is 1, so this branch writes the same "1" again; either way the
		// label ends up holding the next index.
		if(adAddValue <= 10){
			adNumber.guiText.text = adAddValue.ToString();
		}
		
		
		
		GUIText comboNumber = GameObject.Find ("EggComboCount").guiText;
		string comboNumberStr = comboNumber.guiText.text;
		int comboNumberValue = 0;
		// The combo counter is incremented and written back here. The spawn checks below still
		// compare the old text in comboNumberStr, so old "2" (now 3) spawns EggItem3.
		int.TryParse(comboNumberStr, out comboNumberValue);
		int comboNumberAddValue = comboNumberValue + 1;
		comboNumber.guiText.text = comboNumberAddValue.ToString();
		
		GameObject comboCountObject = GameObject.Find ("L_Combo_count").gameObject;
		// Turns on the combo label and its FX_Switch component on every pickup, whatever the combo
		// value.
		comboCountObject.GetComponent<UILabel>().enabled = true;
		comboCountObject.GetComponent<FX_Switch>().enabled = true;
		
		// Combo spawns keyed on the count before this pickup: 2 gives EggItem3 at p42, 4 gives
		// EggItem5 at p44, 6 gives EggItem7 at p41, and 8, 19, 29 and 39 give EggItem9 at p43.
		if(comboNumberStr == "2"){
			GameObject myEggItem3 = Instantiate(EggItem3) as GameObject;
			myEggItem3.transform.parent = GameObject.Find ("Map_Item").transform;
			myEggItem3.transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);
			Vector3 p42Position = (BlockPosition(p42));
			myEggItem3.transform.position = p42Position;
		}
		// At old combo 3, the A letter item is spawned at p51, but only if the Awsome_A text is
		// exactly "0".
		if(comboNumberStr == "3"){
			GUIText awsomeACountText = GameObject.Find ("Awsome_A").guiText;
			string awsomeACountStr = awsomeACountText.guiText.text;
			if(awsomeACountStr == "0"){
				GameObject myAwsomeAEggItem = Instantiate(AwsomeA) as GameObject;
				// Each letter item gets a fixed name instead of Unity's default "(Clone)" suffix,
				// so it can be found by that name.
				myAwsomeAEggItem.gameObject.name = "AwsomeA";
				myAwsomeAEggItem.transform.parent = GameObject.Find ("Map_Item").transform;
				myAwsomeAEggItem.transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);
				Vector3 p51Position = (BlockPosition(p51));
				myAwsomeAEggItem.transform.position = p51Position;
			}else{
			}	
		}
		if(comboNumberStr == "4"){
			GameObject myEggItem5 = Instantiate(EggItem5) as GameObject;
			myEggItem5.transform.parent = GameObject.Find ("Map_Item").transform;
			myEggItem5.transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);
			Vector3 p44Position = (BlockPosition(p44));
			myEggItem5.transform.position = p44Position;
		}
		// Letter items W, S, O, M and E follow the same pattern at old combo values 5, 7, 15, 20
		// and 25, at cells p52 to p56, each gated on its own "Awsome_X" text being "0".
		if(comboNumberStr == "5"){
			GUIText AwsomeCountText = GameObject.Find ("Awsome_W").guiText;
			string AwsomeCountStr = AwsomeCountText.guiText.text;
			if(AwsomeCountStr == "0"){
				GameObject myAwsomeEggItem = Instantiate(AwsomeW) as GameObject;
				myAwsomeEggItem.gameObject.name = "AwsomeW";
				myAwsomeEggItem.transform.parent = GameObject.Find ("Map_Item").transform;
				myAwsomeEggItem.transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);
				Vector3 p52Position = (BlockPosition(p52));
				myAwsomeEggItem.transform.position = p52Position;
			}else{
			}
		}
		if(comboNumberStr == "6"){
			GameObject myEggItem7 = Instantiate(EggItem7) as GameObject;
			myEggItem7.transform.parent = GameObject.Find ("Map_Item").transform;
			myEggItem7.transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);
			Vector3 p41Position = (BlockPosition(p41));
			myEggItem7.transform.position = p41Position;
		}
		if(comboNumberStr == "7"){
			GUIText AwsomeCountText = GameObject.Find ("Awsome_S").guiText;
			string AwsomeCountStr = AwsomeCountText.guiText.text;
			if(AwsomeCountStr == "0"){
				GameObject myAwsomeEggItem = Instantiate(AwsomeS) as GameObject;
				myAwsomeEggItem.gameObject.name = "AwsomeS";
				myAwsomeEggItem.transform.parent = GameObject.Find ("Map_Item").transform;
				myAwsomeEggItem.transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);
				Vector3 p53Position = (BlockPosition(p53));
				myAwsomeEggItem.transform.position = p53Position;
			}else{
			}
		}
		if(comboNumberStr == "8"){
			GameObject myEggItem9 = Instantiate(EggItem9) as GameObject;
			myEggItem9.transform.parent = GameObject.Find ("Map_Item").transform;
			myEggItem9.transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);
			Vector3 p43Position = (BlockPosition(p43));
			myEggItem9.transform.position = p43Position;
		}
		if(comboNumberStr == "15"){
			GUIText AwsomeCountText = GameObject.Find ("Awsome_O").guiText;
			string AwsomeCountStr = AwsomeCountText.guiText.text;
			if(AwsomeCountStr == "0"){
				GameObject myAwsomeEggItem = Instantiate(AwsomeO) as GameObject;
				myAwsomeEggItem.gameObject.name = "AwsomeO";
				myAwsomeEggItem.transform.parent = GameObject.Find ("Map_Item").transform;
				myAwsomeEggItem.transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);
				Vector3 p54Position = (BlockPosition(p54));
				myAwsomeEggItem.transform.position = p54Position;
			}else{
			}
		}
		if(comboNumberStr == "20"){
			GUIText AwsomeCountText = GameObject.Find ("Awsome_M").guiText;
			string AwsomeCountStr = AwsomeCountText.guiText.text;
			if(AwsomeCountStr == "0"){
				GameObject myAwsomeEggItem = Instantiate(AwsomeM) as GameObject;
				myAwsomeEggItem.gameObject.name = "AwsomeM";
				myAwsomeEggItem.transform.parent = GameObject.Find ("Map_Item").transform;
				myAwsomeEggItem.transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);
				Vector3 p55Position = (BlockPosition(p55));
				myAwsomeEggItem.transform.position = p55Position;
			}else{
			}
		}
		if(comboNumberStr == "25"){
			GUIText AwsomeCountText = GameObject.Find ("Awsome_E").guiText;
			string AwsomeCountStr = AwsomeCountText.guiText.text;
			if(AwsomeCountStr == "0"){
				GameObject myAwsomeEggItem = Instantiate(AwsomeE) as GameObject;
				myAwsomeEggItem.gameObject.name = "AwsomeE";
				myAwsomeEggItem.transform.parent = GameObject.Find ("Map_Item").transform;
				myAwsomeEggItem.transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);
				Vector3 p56Position = (BlockPosition(p56));
				myAwsomeEggItem.transform.position = p56Position;
			}else{
			}
		}
		// Combos 19, 29 and 39 reuse the EggItem9 prefab and the p43 cell of the combo-8 case.
		if(comboNumberStr == "19"){
			GameObject myEggItem9 = Instantiate(EggItem9) as GameObject;
			myEggItem9.transform.parent = GameObject.Find ("Map_Item").transform;
			myEggItem9.transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);
			Vector3 p43Position = (BlockPosition(p43));
			myEggItem9.transform.position = p43Position;
		}
		if(comboNumberStr == "29"){
			GameObject myEggItem9 = Instantiate(EggItem9) as GameObject;
			myEggItem9.transform.parent = GameObject.Find ("Map_Item").transform;
			myEggItem9.transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);
			Vector3 p43Position = (BlockPosition(p43));
			myEggItem9.transform.position = p43Position;
		}
		if(comboNumberStr == "39"){
			GameObject myEggItem9 = Instantiate(EggItem9) as GameObject;
			myEggItem9.transform.parent = GameObject.Find ("Map_Item").transform;
			myEggItem9.transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);
			Vector3 p43Position = (BlockPosition(p43));
			myEggItem9.transform.position = p43Position;
		}
		// Removes this pickup once all effects and spawns are placed. Unity defers Destroy to the
		// end of the frame, so the code above has already finished.
		Destroy(gameObject);
	}
	
	/// <summary>
	/// Parses MapAsset's text as XML and walks the root element's direct children. Child names
	/// other than row1 to row5 are ignored, and a repeated row overwrites the earlier values.
	/// Within a known row, a missing pN child makes the indexer return null and InnerText throws.
	/// </summary>
	public void XmlRead(){
		XmlDocument p1 = new XmlDocument();
		p1.LoadXml(MapAsset.text);
		XmlElement root = p1.DocumentElement;
		XmlNodeList rootNode = root.ChildNodes;
		foreach(XmlNode node in rootNode){
			switch(node.Name){
			case "row1":
				// Row 1 fills p11 to p19 from p1 to p9, and p10 goes to p20. GetApple relies on
				// this mapping for its 10 apple slots.
				p11 = node["p1"].InnerText;
				p12 = node["p2"].InnerText;
				p13 = node["p3"].InnerText;
				p14 = node["p4"].InnerText;
				p15 = node["p5"].InnerText;
				p16 = node["p6"].InnerText;
				p17 = node["p7"].InnerText;
				p18 = node["p8"].InnerText;
				p19 = node["p9"].InnerText;
				p20 = node["p10"].InnerText;
				break;
			case "row2":
				p21 = node["p1"].InnerText;
				p22 = node["p2"].InnerText;
				p23 = node["p3"].InnerText;
				p24 = node["p4"].InnerText;
				p25 = node["p5"].InnerText;
				p26 = node["p6"].InnerText;
				p27 = node["p7"].InnerText;
				p28 = node["p8"].InnerText;
				p29 = node["p9"].InnerText;
				p30 = node["p10"].InnerText;
				break;
			case "row3":
				p31 = node["p1"].InnerText;
				p32 = node["p2"].InnerText;
				p33 = node["p3"].InnerText;
				p34 = node["p4"].InnerText;
				p35 = node["p5"].InnerText;
				break;
			// Row 4 holds the four EggItem cells, and row 5 below holds the six letter-item cells.
			case "row4":
				p41 = node["p1"].InnerText;
				p42 = node["p2"].InnerText;
				p43 = node["p3"].InnerText;
				p44 = node["p4"].InnerText;
				break;
			case "row5":
				p51 = node["p1"].InnerText;
				p52 = node["p2"].InnerText;
				p53 = node["p3"].InnerText;
				p54 = node["p4"].InnerText;
				p55 = node["p5"].InnerText;
				p56 = node["p6"].InnerText;
				break;
			}
		}
	}
	/// <summary>
	/// Turns a cell code "iCR" into a world position. C, from 1 to 7, gives x = C - 4, which runs
	/// from -3 to 3. R, from 1 to 9, gives z = 16 - R, which runs from 15 down to 7. Height is
	/// always -0.35. For example, "i43" gives (0, -0.35, 13) and "i79" gives (3, -0.35, 7).
	/// </summary>
	public Vector3 BlockPosition(string P_Num){
		Vector3 BlockPosition;
		if(P_Num == "i11"){
			BlockPosition = new Vector3 (-3, -0.35f, 15);
			return BlockPosition;
		}else if(P_Num == "i12"){
			BlockPosition = new Vector3 (-3, -0.35f, 14);
			return BlockPosition;
		}else if(P_Num == "i13"){
			BlockPosition = new Vector3 (-3, -0.35f, 13);
			return BlockPosition;
		}else if(P_Num == "i14"){
			BlockPosition = new Vector3 (-3, -0.35f, 12);
			return BlockPosition;
		}else if(P_Num == "i15"){
			BlockPosition = new Vector3 (-3, -0.35f, 11);
			return BlockPosition;
		}else if(P_Num == "i16"){
			BlockPosition = new Vector3 (-3, -0.35f, 10);
			return BlockPosition;
		}else if(P_Num == "i17"){
			BlockPosition = new Vector3 (-3, -0.35f, 9);
			return BlockPosition;
		}else if(P_Num == "i18"){
			BlockPosition = new Vector3 (-3, -0.35f, 8);
			return BlockPosition;
		}else if(P_Num == "i19"){
			BlockPosition = new Vector3 (-3, -0.35f, 7);
			return BlockPosition;
		}
		
		
		
		else if(P_Num == "i21"){
			BlockPosition = new Vector3 (-2, -0.35f, 15);
			return BlockPosition;
		}else if(P_Num == "i22"){
			BlockPosition = new Vector3 (-2, -0.35f, 14);
			return BlockPosition;
		}else if(P_Num == "i23"){
			BlockPosition = new Vector3 (-2, -0.35f, 13);
			return BlockPosition;
		}else if(P_Num == "i24"){
			BlockPosition = new Vector3 (-2, -0.35f, 12);
			return BlockPosition;
		}else if(P_Num == "i25"){
			BlockPosition = new Vector3 (-2, -0.35f, 11);
			return BlockPosition;
		}else if(P_Num == "i26"){
			BlockPosition = new Vector3 (-2, -0.35f, 10);
			return BlockPosition;
		}else if(P_Num == "i27"){
			BlockPosition = new Vector3 (-2, -0.35f, 9);
			return BlockPosition;
		}else if(P_Num == "i28"){
			BlockPosition = new Vector3 (-2, -0.35f, 8);
			return BlockPosition;
		}else if(P_Num == "i29"){
			BlockPosition = new Vector3 (-2, -0.35f, 7);
			return BlockPosition;
		}
		
		
		
		else if(P_Num == "i31"){
			BlockPosition = new Vector3 (-1, -0.35f, 15);
			return BlockPosition;
		}else if(P_Num == "i32"){
			BlockPosition = new Vector3 (-1, -0.35f, 14);
			return BlockPosition;
		}else if(P_Num == "i33"){
			BlockPosition = new Vector3 (-1, -0.35f, 13);
			return BlockPosition;
		}else if(P_Num == "i34"){
			BlockPosition = new Vector3 (-1, -0.35f, 12);
			return BlockPosition;
		}else if(P_Num == "i35"){
			BlockPosition = new Vector3 (-1, -0.35f, 11);
			return BlockPosition;
		}else if(P_Num == "i36"){
			BlockPosition = new Vector3 (-1, -0.35f, 10);
			return BlockPosition;
		}else if(P_Num == "i37"){
			BlockPosition = new Vector3 (-1, -0.35f, 9);
			return BlockPosition;
		}else if(P_Num == "i38"){
			BlockPosition = new Vector3 (-1, -0.35f, 8);
			return BlockPosition;
		}else if(P_Num == "i39"){
			BlockPosition = new Vector3 (-1, -0.35f, 7);
			return BlockPosition;
		}
		
		
		
		else if(P_Num == "i41"){
			BlockPosition = new Vector3 (0, -0.35f, 15);
			return BlockPosition;
		}else if(P_Num == "i42"){
			BlockPosition = new Vector3 (0, -0.35f, 14);
			return BlockPosition;
		}else if(P_Num == "i43"){
			BlockPosition = new Vector3 (0, -0.35f, 13);
			return BlockPosition;
		}else if(P_Num == "i44"){
			BlockPosition = new Vector3 (0, -0.35f, 12);
			return BlockPosition;
		}else if(P_Num == "i45"){
			BlockPosition = new Vector3 (0, -0.35f, 11);
			return BlockPosition;
		}else if(P_Num == "i46"){
			BlockPosition = new Vector3 (0, -0.35f, 10);
			return BlockPosition;
		}else if(P_Num == "i47"){
			BlockPosition = new Vector3 (0, -0.35f, 9);
			return BlockPosition;
		}else if(P_Num == "i48"){
			BlockPosition = new Vector3 (0, -0.35f, 8);
			return BlockPosition;
		}else if(P_Num == "i49"){
			BlockPosition = new Vector3 (0, -0.35f, 7);
			return BlockPosition;
		}
		
		
		
		else if(P_Num == "i51"){
			BlockPosition = new Vector3 (1, -0.35f, 15);
			return BlockPosition;
		}else if(P_Num == "i52"){
			BlockPosition = new Vector3 (1, -0.35f, 14);
			return BlockPosition;
		}else if(P_Num == "i53"){
			BlockPosition = new Vector3 (1, -0.35f, 13);
			return BlockPosition;
		}else if(P_Num == "i54"){
			BlockPosition = new Vector3 (1, -0.35f, 12);
			return BlockPosition;
		}else if(P_Num == "i55"){
			BlockPosition = new Vector3 (1, -0.35f, 11);
			return BlockPosition;
		}else if(P_Num == "i56"){
			BlockPosition = new Vector3 (1, -0.35f, 10);
			return BlockPosition;
		}else if(P_Num == "i57"){
			BlockPosition = new Vector3 (1, -0.35f, 9);
			return BlockPosition;
		}else if(P_Num == "i58"){
			BlockPosition = new Vector3 (1, -0.35f, 8);
			return BlockPosition;
		}else if(P_Num == "i59"){
			BlockPosition = new Vector3 (1, -0.35f, 7);
			return BlockPosition;
		}
		
		
		
		else if(P_Num == "i61"){
			BlockPosition = new Vector3 (2, -0.35f, 15);
			return BlockPosition;
		}else if(P_Num == "i62"){
			BlockPosition = new Vector3 (2, -0.35f, 14);
			return BlockPosition;
		}else if(P_Num == "i63"){
			BlockPosition = new Vector3 (2, -0.35f, 13);
			return BlockPosition;
		}else if(P_Num == "i64"){
			BlockPosition = new Vector3 (2, -0.35f, 12);
			return BlockPosition;
		}else if(P_Num == "i65"){
			BlockPosition = new Vector3 (2, -0.35f, 11);
			return BlockPosition;
		}else if(P_Num == "i66"){
			BlockPosition = new Vector3 (2, -0.35f, 10);
			return BlockPosition;
		}else if(P_Num == "i67"){
			BlockPosition = new Vector3 (2, -0.35f, 9);
			return BlockPosition;
		}else if(P_Num == "i68"){
			BlockPosition = new Vector3 (2, -0.35f, 8);
			return BlockPosition;
		}else if(P_Num == "i69"){
			BlockPosition = new Vector3 (2, -0.35f, 7);
			return BlockPosition;
		}
		
		
		
		else if(P_Num == "i71"){
			BlockPosition = new Vector3 (3, -0.35f, 15);
			return BlockPosition;
		}else if(P_Num == "i72"){
			BlockPosition = new Vector3 (3, -0.35f, 14);
			return BlockPosition;
		}else if(P_Num == "i73"){
			BlockPosition = new Vector3 (3, -0.35f, 13);
			return BlockPosition;
		}else if(P_Num == "i74"){
			BlockPosition = new Vector3 (3, -0.35f, 12);
			return BlockPosition;
		}else if(P_Num == "i75"){
			BlockPosition = new Vector3 (3, -0.35f, 11);
			return BlockPosition;
		}else if(P_Num == "i76"){
			BlockPosition = new Vector3 (3, -0.35f, 10);
			return BlockPosition;
		}else if(P_Num == "i77"){
			BlockPosition = new Vector3 (3, -0.35f, 9);
			return BlockPosition;
		}else if(P_Num == "i78"){
			BlockPosition = new Vector3 (3, -0.35f, 8);
			return BlockPosition;
		}else if(P_Num == "i79"){
			BlockPosition = new Vector3 (3, -0.35f, 7);
			return BlockPosition;
		}
		else {
			BlockPosition = new Vector3 (0, 0, 0);
			return BlockPosition;
		}
	}
}
