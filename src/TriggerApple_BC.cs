/*
 * Handles picking up an apple on the snake map. When a collider tagged Player or BigPlayer enters,
 * it grows the tail by one segment, plays two effects at the player, and raises the egg total,
 * score and fever counters, which are kept as GUIText strings. It then respawns an apple at the
 * next map block and bumps a combo counter; at set old combo values it also places egg items or
 * the letters of AWSOME. Start must run XmlRead first, because every spawn position comes from the
 * block IDs it loads, which BlockPosition turns into world coordinates.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;
public class TriggerApple_BC : MonoBehaviour {
	
	/// <summary>
	/// Prefab cloned for the next apple; GetApple picks its block from the row2 IDs.
	/// </summary>
	public GameObject Apple;
	/// <summary>
	/// Prefab for one tail segment; each clone gets its SnakeBody enabled and pointed at the
	/// segment before it.
	/// </summary>
	public GameObject tail;
	/// <summary>
	/// FxObject100 and getFx are both cloned on every pickup at the player's x and z, with y fixed
	/// at 1.
	/// </summary>
	public GameObject FxObject100;
	public GameObject getFx;
	
	public TextAsset MapAsset;//地圖初始的XML檔案
	/// <summary>
	/// Egg item prefabs, placed at row4 blocks when the old combo count reads 2, 4, 6 or 8;
	/// EggItem9 is placed again at 19, 29 and 39.
	/// </summary>
	public GameObject EggItem3;
	public GameObject EggItem5;
	public GameObject EggItem7;
	public GameObject EggItem9;
	/// <summary>
	/// Letter prefabs, placed at combo 3, 5, 7, 15, 20 and 25 in letter order, and only while the
	/// matching Awsome_ GUIText reads "0".
	/// </summary>
	public GameObject AwsomeA;       //AWSOM :: A
	public GameObject AwsomeW;       //AWSOM :: W
	public GameObject AwsomeS;       //AWSOM :: S
	public GameObject AwsomeO;       //AWSOM :: O
	public GameObject AwsomeM;       //AWSOM :: M
	public GameObject AwsomeE;       //AWSOM :: E
	
	//----地圖初始的字串
	private string p11,p12,p13,p14,p15,p16,p17,p18,p19,p20;
	/// <summary>
	/// Block IDs that XmlRead reads from the map XML, one field per p element. p21 to p30 come from
	/// row2 and place apples, p41 to p44 come from row4 and place egg items, and p51 to p56 come
	/// from row5 and place letters.
	/// </summary>
	private string p21,p22,p23,p24,p25,p26,p27,p28,p29,p30;
	private string p31,p32,p33,p34,p35;
	private string p41,p42,p43,p44;
	private string p51,p52,p53,p54,p55,p56;
	
	private static Dictionary<string, int> cf ;
	
	/// <summary>
	/// XmlRead runs here, before any trigger can fire; otherwise the p fields stay null and
	/// BlockPosition falls back to the origin for every spawn.
	/// </summary>
	void Start () {
		XmlRead();
	}
	/// <summary>
	/// Player and BigPlayer get the same handling and other tags are ignored; a collider has a
	/// single tag, so GetApple runs at most once per call.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "Player") {
			GetApple();
		}	
		if (other.gameObject.tag == "BigPlayer") {
			GetApple();
		}	
		
	}
	
	/// <summary>
	/// Runs the pickup in a fixed order: tail, effects, counters, apple respawn, combo rewards,
	/// then self-destruction. Each counter lives only as GUIText text, so each step reads the
	/// string, parses it, adds to it and writes it back, and a string that fails to parse counts as
	/// 0. Scene objects are looked up by name on every call, so Player, totalEgg,
	/// GUIT_Score_Current, FeverCount, AppleNumber_B, EggComboCount, L_Combo_count and Map_Item
	/// must exist.
	/// </summary>
	void GetApple(){
		//產生尾巴
		for (int num = 0; num < 1 ; num++ ) {
			GameObject InitTail  = (GameObject)Instantiate (tail);
			// The count is taken after Instantiate, so it includes the new clone if the tail
			// prefab is tagged egg. With 4 egg-tagged objects, the new segment is named tailClon4
			// and follows tailClon3.
			int tailNum =  GameObject.FindGameObjectsWithTag("egg").Length;
			InitTail.gameObject.name = "tailClon"+ tailNum ;	
			GameObject tailLeader = GameObject.Find("tailClon"+ (tailNum - 1 ));  
			 
			 // The new segment starts on its leader's position, at the current end of the chain.
			 InitTail.transform.position = tailLeader.transform.position;
			
			( InitTail.GetComponent<SnakeBody> () ).enabled = true ;
			( InitTail.GetComponent<SnakeBody> () ).goLeader = tailLeader;
			tailNum+=1;
		}
		GameObject InitFxObject100  = (GameObject)Instantiate (FxObject100);
	    GameObject myPlayer = GameObject.Find("Player").gameObject;
	    float x1 = myPlayer.transform.position.x;
	    float z1 = myPlayer.transform.position.z;
		InitFxObject100.transform.position = new Vector3 (x1, 1, z1);
		
		GameObject InitTrigger  = (GameObject)Instantiate (getFx);
	    GameObject myPlayer2 = GameObject.Find("Player").gameObject;
	    float x2 = myPlayer2.transform.position.x;
	    float z2 = myPlayer2.transform.position.z; 
		InitTrigger.transform.position = new Vector3 (x2, 1, z2);
		
		// All three counters share one pattern: a score of "250" becomes "350", and an empty or
		// non-numeric score becomes "100".
		GUIText totalEgg = GameObject.Find ("totalEgg").guiText;
		string eggtxt = totalEgg.guiText.text;      // 取得物件目前的數值
		int eggint;
		int.TryParse(eggtxt, out eggint);    // 轉型態： string->int 
		int  eggNum  = eggint + 1;               // 數值 ＋ 1 
		totalEgg.guiText.text = eggNum.ToString();     //int.text字型只能是string   //string.ToString()->string  
			
		GUIText Score_Current = GameObject.Find("GUIT_Score_Current").guiText;
		string scoretxt = Score_Current.guiText.text;      // 取得物件目前的數值
		int scoreint;
		int.TryParse(scoretxt, out scoreint);    // 轉型態： string->int 
		int score  = scoreint + 100;               // 數值 ＋ 100 
		Score_Current.guiText.text = score.ToString();     //int.text字型只能是string   //string.ToString()->string  

		GUIText FeverCount = GameObject.Find("FeverCount").guiText;
		string fevertxt = FeverCount.guiText.text;      // 取得物件目前的數值
		int feverint;
		int.TryParse(fevertxt, out feverint);    // 轉型態： string->int 
		int FeverScore  = feverint + 10 ;               // 數值 ＋ 10 
		FeverCount.guiText.text = FeverScore.ToString();     //int.text字型只能是string   //string.ToString()->string  

		GUIText AppleNumber_B = GameObject.Find("AppleNumber_B").guiText;
		string appleNumtxt = AppleNumber_B.guiText.text;
	  	// AppleNumber_B cycles through "1" to "10" and picks the row2 block for the next apple.
	  	// "1" to "9" use p22 to p30, and "10" wraps back to p21; each branch tests a different
	  	// exact string, so at most one matches.
	  	if( appleNumtxt == "1" )
		{	
			GameObject InitApple  = (GameObject)Instantiate (Apple);
			InitApple.transform.parent = GameObject.Find("Map_Item").transform;
			InitApple.transform.localScale = new Vector3(0.25f,0.25f,0.25f);
			Vector3 Pos = BlockPosition(p22);
			InitApple.transform.position = Pos;
		}
	  	if( appleNumtxt == "2" )
		{	GameObject InitApple  = (GameObject)Instantiate (Apple);
			InitApple.transform.parent = GameObject.Find("Map_Item").transform;
			InitApple.transform.localScale = new Vector3(0.25f,0.25f,0.25f);
			Vector3 Pos = BlockPosition(p23);
			InitApple.transform.position = Pos;
		}
	  	if( appleNumtxt == "3" )
		{	GameObject InitApple  = (GameObject)Instantiate (Apple);
			InitApple.transform.parent = GameObject.Find("Map_Item").transform;
			InitApple.transform.localScale = new Vector3(0.25f,0.25f,0.25f);
			Vector3 Pos = BlockPosition(p24);
			InitApple.transform.position = Pos;
		}
	  	if( appleNumtxt == "4" )
		{	GameObject InitApple  = (GameObject)Instantiate (Apple);
			InitApple.transform.parent = GameObject.Find("Map_Item").transform;
			InitApple.transform.localScale = new Vector3(0.25f,0.25f,0.25f);
			Vector3 Pos = BlockPosition(p25);
			InitApple.transform.position = Pos;
		}
	  	if( appleNumtxt == "5" )
		{	GameObject InitApple  = (GameObject)Instantiate (Apple);
			InitApple.transform.parent = GameObject.Find("Map_Item").transform;
			InitApple.transform.localScale = new Vector3(0.25f,0.25f,0.25f);
			Vector3 Pos = BlockPosition(p26);
			InitApple.transform.position = Pos;
		}
	  	if( appleNumtxt == "6" )
		{	GameObject InitApple  = (GameObject)Instantiate (Apple);
			InitApple.transform.parent = GameObject.Find("Map_Item").transform;
			InitApple.transform.localScale = new Vector3(0.25f,0.25f,0.25f);
			Vector3 Pos = BlockPosition(p27);
			InitApple.transform.position = Pos;
		}
	  	if( appleNumtxt == "7" )
		{	GameObject InitApple  = (GameObject)Instantiate (Apple);
			InitApple.transform.parent = GameObject.Find("Map_Item").transform;
			InitApple.transform.localScale = new Vector3(0.25f,0.25f,0.25f);
			Vector3 Pos = BlockPosition(p28);
			InitApple.transform.position = Pos;
		}
	  	if( appleNumtxt == "8" )
		{	GameObject InitApple  = (GameObject)Instantiate (Apple);
			InitApple.transform.parent = GameObject.Find("Map_Item").transform;
			InitApple.transform.localScale = new Vector3(0.25f,0.25f,0.25f);
			Vector3 Pos = BlockPosition(p29);
			InitApple.transform.position = Pos;
		}
	  	if( appleNumtxt == "9" )
		{	GameObject InitApple  = (GameObject)Instantiate (Apple);
			InitApple.transform.parent = GameObject.Find("Map_Item").transform;
			InitApple.transform.localScale = new Vector3(0.25f,0.25f,0.25f);
			Vector3 Pos = BlockPosition(p30);
			InitApple.transform.position = Pos;
		}
		
	  	if( appleNumtxt == "10" )
		{	GameObject InitApple  = (GameObject)Instantiate (Apple);
			InitApple.transform.parent = GameObject.Find("Map_Item").transform;
			InitApple.transform.localScale = new Vector3(0.25f,0.25f,0.25f);
			Vector3 Pos = BlockPosition(p21);
			InitApple.transform.position = Pos;
		}
		
		// The counter then moves on by one and wraps after 10, so "10" spawns at p21 and becomes
		// "1". Text that does not parse gives 0 and becomes "1", but then none of the branches
		// above matched, so no apple appears on that pickup.
		int appleNumint;
		int.TryParse(appleNumtxt, out appleNumint);
		int AppleNum   = appleNumint + 1;
		if( AppleNum > 10 ){
			AppleNum = 1;
			AppleNumber_B.guiText.text = AppleNum.ToString();
		}
		if( AppleNum <= 10 ){
			AppleNumber_B.guiText.text = AppleNum.ToString();
		}
		
		//根據取得的條件不同產生不同的道具
		GUIText Combo_count = GameObject.Find("EggComboCount").guiText;
		// combotxt keeps the value from before the increment below, so every branch tests the old
		// count. For example, when "2" becomes "3", the EggItem3 branch runs.
		string combotxt = Combo_count.guiText.text;
		int comboint;
		int.TryParse(combotxt, out comboint);
		int Combo  = comboint + 1;               // 數值 ＋ 1 
		Combo_count.guiText.text = Combo.ToString();     //int.text字型只能是string   //string.ToString()->string  
		
		// The combo label's UILabel and FX_Switch are switched on at every pickup, whatever the
		// combo value.
		GameObject Label1 = GameObject.Find("L_Combo_count").gameObject;
   		Label1.GetComponent<UILabel>().enabled = true;
   		Label1.GetComponent<FX_Switch>().enabled = true;
		
		// Rewards by old combo value: 2, 4, 6 and 8 give EggItem3, EggItem5, EggItem7 and
		// EggItem9; 19, 29 and 39 give EggItem9 again; 3, 5, 7, 15, 20 and 25 give the letters A,
		// W, S, O, M and E. Any other value gives nothing.
		if( combotxt == "2" ){
			GameObject InitEggItem3  = (GameObject)Instantiate (EggItem3);
			InitEggItem3.transform.parent = GameObject.Find("Map_Item").transform;
			// The 0.25 scale is local to Map_Item, while transform.position is a world position,
			// so the BlockPosition coordinates apply whatever Map_Item's own transform is.
			InitEggItem3.transform.localScale = new Vector3(0.25f,0.25f,0.25f);
			Vector3 Pos2 = BlockPosition(p42);
			InitEggItem3.transform.position = Pos2;
		}
		if( combotxt == "3" ){
			//AWSOM :: A
			GUIText Awsome_A = GameObject.Find("Awsome_A").guiText;
			string awsomeAtxt = Awsome_A.guiText.text;
			// Any text other than "0" skips this letter for this combo value.
			if( awsomeAtxt == "0" )
			{	
				GameObject InitAwsomeA  = (GameObject)Instantiate (AwsomeA);
				// Setting the name replaces Unity's default clone name, so the instance is called
				// AwsomeA.
				InitAwsomeA.gameObject.name = "AwsomeA";	
				InitAwsomeA.transform.parent = GameObject.Find("Map_Item").transform;
				InitAwsomeA.transform.localScale = new Vector3(0.25f,0.25f,0.25f);
				Vector3 Pos3 = BlockPosition(p51);
				InitAwsomeA.transform.position = Pos3;
			}
		}
		if( combotxt == "4" ){
			GameObject InitEggItem5  = (GameObject)Instantiate (EggItem5);
			InitEggItem5.transform.parent = GameObject.Find("Map_Item").transform;
			InitEggItem5.transform.localScale = new Vector3(0.25f,0.25f,0.25f);
			Vector3 Pos4 = BlockPosition(p44);
			InitEggItem5.transform.position = Pos4;
		}
		if( combotxt == "5" ){
			GUIText Awsome_W = GameObject.Find("Awsome_W").guiText;
			string awsomeWtxt = Awsome_W.guiText.text;
			if( awsomeWtxt == "0" )
			{	
				GameObject InitAwsomeW  = (GameObject)Instantiate (AwsomeW);
				InitAwsomeW.gameObject.name = "AwsomeW";	
				InitAwsomeW.transform.parent = GameObject.Find("Map_Item").transform;
				InitAwsomeW.transform.localScale = new Vector3(0.25f,0.25f,0.25f);
				
				Vector3 Pos5 = BlockPosition(p52);
				InitAwsomeW.transform.position = Pos5;
			}
		}
		if( combotxt == "6" ){
			GameObject InitEggItem7  = (GameObject)Instantiate (EggItem7);
			InitEggItem7.transform.parent = GameObject.Find("Map_Item").transform;
			InitEggItem7.transform.localScale = new Vector3(0.25f,0.25f,0.25f);
			Vector3 Pos6 = BlockPosition(p41);
			InitEggItem7.transform.position = Pos6;
		}
		if( combotxt == "7" ){
			GUIText Awsome_S = GameObject.Find("Awsome_S").guiText;
			string awsomeStxt = Awsome_S.guiText.text;
			if( awsomeStxt == "0" )
			{	
				GameObject InitAwsomeS  = (GameObject)Instantiate (AwsomeS);
				InitAwsomeS.gameObject.name = "AwsomeS";	
				
				InitAwsomeS.transform.parent = GameObject.Find("Map_Item").transform;
				InitAwsomeS.transform.localScale = new Vector3(0.25f,0.25f,0.25f);
				
				Vector3 Pos5 = BlockPosition(p53);
				InitAwsomeS.transform.position = Pos5;
			}
		}
		if( combotxt == "8" ){
			GameObject InitEggItem9  = (GameObject)Instantiate (EggItem9);
			InitEggItem9.transform.parent = GameObject.Find("Map_Item").transform;
			InitEggItem9.transform.localScale = new Vector3(0.25f,0.25f,0.25f);
			Vector3 Pos7 = BlockPosition(p43);
			InitEggItem9.transform.position = Pos7;
		}
		
		if( combotxt == "15" ){
			GUIText Awsome_O = GameObject.Find("Awsome_O").guiText;
			string awsomeOtxt = Awsome_O.guiText.text;
			if( awsomeOtxt == "0" )
			{	
				GameObject InitAwsomeO  = (GameObject)Instantiate (AwsomeO);
				InitAwsomeO.gameObject.name = "AwsomeO";	
				
				InitAwsomeO.transform.parent = GameObject.Find("Map_Item").transform;
				InitAwsomeO.transform.localScale = new Vector3(0.25f,0.25f,0.25f);
				
				Vector3 Pos5 = BlockPosition(p54);
				InitAwsomeO.transform.position = Pos5;
			}
		}
		if( combotxt == "20" ){
			GUIText Awsome_M = GameObject.Find("Awsome_M").guiText;
			string awsomeMtxt = Awsome_M.guiText.text;
			if( awsomeMtxt == "0" )
			{	
				GameObject InitAwsomeM  = (GameObject)Instantiate (AwsomeM);
				InitAwsomeM.gameObject.name = "AwsomeM";	
				
				InitAwsomeM.transform.parent = GameObject.Find("Map_Item").transform;
				InitAwsomeM.transform.localScale = new Vector3(0.25f,0.25f,0.25f);
				
				Vector3 Pos5 = BlockPosition(p55);
				InitAwsomeM.transform.position = Pos5;
			}
		}
		if( combotxt == "25" ){
			GUIText Awsome_E = GameObject.Find("Awsome_E").guiText;
			string awsomeEtxt = Awsome_E.guiText.text;
			if( awsomeEtxt == "0" )
			{	
				GameObject InitAwsomeE  = (GameObject)Instantiate (AwsomeE);
				InitAwsomeE.gameObject.name = "AwsomeE";	
				
				InitAwsomeE.transform.parent = GameObject.Find("Map_Item").transform;
				InitAwsomeE.transform.localScale = new Vector3(0.25f,0.25f,0.25f);
				
				Vector3 Pos5 = BlockPosition(p56);
				InitAwsomeE.transform.position = Pos5;
			}
		}
		// These repeats use the same p43 block that EggItem9 gets at combo 8.
		if( combotxt == "19" ){
			GameObject InitEggItem9  = (GameObject)Instantiate (EggItem9);
			InitEggItem9.transform.parent = GameObject.Find("Map_Item").transform;
			InitEggItem9.transform.localScale = new Vector3(0.25f,0.25f,0.25f);
			Vector3 Pos7 = BlockPosition(p43);
			InitEggItem9.transform.position = Pos7;
		}
		if( combotxt == "29" ){
			GameObject InitEggItem9  = (GameObject)Instantiate (EggItem9);
			InitEggItem9.transform.parent = GameObject.Find("Map_Item").transform;
			InitEggItem9.transform.localScale = new Vector3(0.25f,0.25f,0.25f);
			Vector3 Pos7 = BlockPosition(p43);
			InitEggItem9.transform.position = Pos7;
		}
		if( combotxt == "39" ){
			GameObject InitEggItem9  = (GameObject)Instantiate (EggItem9);
			InitEggItem9.transform.parent = GameObject.Find("Map_Item").transform;
			InitEggItem9.transform.localScale = new Vector3(0.25f,0.25f,0.25f);
			Vector3 Pos7 = BlockPosition(p43);
			InitEggItem9.transform.position = Pos7;
		}
		// Destroy comes after every spawn and counter update in this call; Unity removes the
		// pickup at the end of the frame, not at once.
		Destroy(gameObject);    // 物件自行消滅
	}
	
	/// <summary>
	/// Parses MapAsset as XML and copies block IDs from the root's direct children. Only elements
	/// named row1 to row5 are read and other children are ignored; a repeated row overwrites the
	/// fields set by the earlier one. Each row read must contain every p element its case asks for.
	/// The values are meant to be IDs that BlockPosition knows, such as "i43".
	/// </summary>
	public void  XmlRead () {
		//將文字檔轉可讀的XML
		XmlDocument xDoc = new XmlDocument();
		xDoc.LoadXml(MapAsset.text);
		
		//根節點及子節點
		XmlElement root = xDoc.DocumentElement;
		XmlNodeList xNodeList = root.ChildNodes;
		
		//顯示XmlNode節點訊息
		foreach (XmlNode xNode in xNodeList)
		{		
			// Fields map by row and element: rowN's pM goes to field pNM for M up to 9, and the
			// p10 of row1 and row2 goes to p20 and p30.
			switch (xNode.Name)
			{
			case "row1":				
				p11 = xNode["p1"].InnerText;
				p12 = xNode["p2"].InnerText;
				p13 = xNode["p3"].InnerText;
				p14 = xNode["p4"].InnerText;
				p15 = xNode["p5"].InnerText;
				p16 = xNode["p6"].InnerText;
				p17 = xNode["p7"].InnerText;
				p18 = xNode["p8"].InnerText;
				p19 = xNode["p9"].InnerText;
				p20 = xNode["p10"].InnerText;
				break;	
			case "row2":				
				p21 = xNode["p1"].InnerText;
				p22 = xNode["p2"].InnerText;
				p23 = xNode["p3"].InnerText;
				p24 = xNode["p4"].InnerText;
				p25 = xNode["p5"].InnerText;
				p26 = xNode["p6"].InnerText;
				p27 = xNode["p7"].InnerText;
				p28 = xNode["p8"].InnerText;
				p29 = xNode["p9"].InnerText;
				p30 = xNode["p10"].InnerText;
				break;
			case "row3":				
				p31 = xNode["p1"].InnerText;
				p32 = xNode["p2"].InnerText;
				p33 = xNode["p3"].InnerText;
				p34 = xNode["p4"].InnerText;
				p35 = xNode["p5"].InnerText;
				break;	
			case "row4":				
				p41 = xNode["p1"].InnerText;
				p42 = xNode["p2"].InnerText;
				p43 = xNode["p3"].InnerText;
				p44 = xNode["p4"].InnerText;
				break;	
			case "row5":				
				p51 = xNode["p1"].InnerText;
				p52 = xNode["p2"].InnerText;
				p53 = xNode["p3"].InnerText;
				p54 = xNode["p4"].InnerText;
				p55 = xNode["p5"].InnerText;
				p56 = xNode["p6"].InnerText;
				break;		
				}
			}
	}
	
	/// <summary>
	/// Maps a block ID made of "i" and two digits to a point on a 7 by 9 grid at height -0.35. The
	/// first digit, 1 to 7, gives x = digit - 4, from -3 to 3; the second, 1 to 9, gives z = 16 -
	/// digit, from 15 down to 7. For example "i43" gives (0, -0.35, 13) and "i79" gives (3, -0.35,
	/// 7). Matches are exact and case-sensitive.
	/// </summary>
	public Vector3 BlockPosition(string P_Num){
		if(P_Num == "i11") {
			Vector3 Pos = new Vector3(-3f,-0.35f,15f);
			return Pos;
		}
		if(P_Num == "i12") {
			Vector3 Pos = new Vector3(-3f,-0.35f,14f);
			return Pos;
		}
		if(P_Num == "i13") {
			Vector3 Pos = new Vector3(-3f,-0.35f,13f);
			return Pos;
		}
		if(P_Num == "i14") {
			Vector3 Pos = new Vector3(-3f,-0.35f,12f);
			return Pos;
		}
		if(P_Num == "i15") {
			Vector3 Pos = new Vector3(-3f,-0.35f,11f);
			return Pos;
		}
		if(P_Num == "i16") {
			Vector3 Pos = new Vector3(-3f,-0.35f,10f);
			return Pos;
		}
		if(P_Num == "i17") {
			Vector3 Pos = new Vector3(-3f,-0.35f,9f);
			return Pos;
		}
		if(P_Num == "i18") {
			Vector3 Pos = new Vector3(-3f,-0.35f,8f);
			return Pos;
		}
		if(P_Num == "i19") {
			Vector3 Pos = new Vector3(-3f,-0.35f,7f);
			return Pos;
		}
		if(P_Num == "i21") {
			Vector3 Pos = new Vector3(-2f,-0.35f,15f);
			return Pos;
		}
		if(P_Num == "i22") {
			Vector3 Pos = new Vector3(-2f,-0.35f,14f);
			return Pos;
		}
		if(P_Num == "i23") {
			Vector3 Pos = new Vector3(-2f,-0.35f,13f);
			return Pos;
		}
		if(P_Num == "i24") {
			Vector3 Pos = new Vector3(-2f,-0.35f,12f);
			return Pos;
		}
		if(P_Num == "i25") {
			Vector3 Pos = new Vector3(-2f,-0.35f,11f);
			return Pos;
		}
		if(P_Num == "i26") {
			Vector3 Pos = new Vector3(-2f,-0.35f,10f);
			return Pos;
		}
		if(P_Num == "i27") {
			Vector3 Pos = new Vector3(-2f,-0.35f,9f);
			return Pos;
		}
		if(P_Num == "i28") {
			Vector3 Pos = new Vector3(-2f,-0.35f,8f);
			return Pos;
		}
		if(P_Num == "i29") {
			Vector3 Pos = new Vector3(-2f,-0.35f,7f);
			return Pos;
		}
		if(P_Num == "i31") {
			Vector3 Pos = new Vector3(-1f,-0.35f,15f);
			return Pos;
		}
		if(P_Num == "i32") {
			Vector3 Pos = new Vector3(-1f,-0.35f,14f);
			return Pos;
		}
		if(P_Num == "i33") {
			Vector3 Pos = new Vector3(-1f,-0.35f,13f);
			return Pos;
		}
		if(P_Num == "i34") {
			Vector3 Pos = new Vector3(-1f,-0.35f,12f);
			return Pos;
		}
		if(P_Num == "i35") {
			Vector3 Pos = new Vector3(-1f,-0.35f,11f);
			return Pos;
		}
		if(P_Num == "i36") {
			Vector3 Pos = new Vector3(-1f,-0.35f,10f);
			return Pos;
		}
		if(P_Num == "i37") {
			Vector3 Pos = new Vector3(-1f,-0.35f,9f);
			return Pos;
		}
		if(P_Num == "i38") {
			Vector3 Pos = new Vector3(-1f,-0.35f,8f);
			return Pos;
		}
		if(P_Num == "i39") {
			Vector3 Pos = new Vector3(-1f,-0.35f,7f);
			return Pos;
		}
		if(P_Num == "i41") {
			Vector3 Pos = new Vector3(0f,-0.35f,15f);
			return Pos;
		}
		if(P_Num == "i42") {
			Vector3 Pos = new Vector3(0f,-0.35f,14f);
			return Pos;
		}
		if(P_Num == "i43") {
			Vector3 Pos = new Vector3(0f,-0.35f,13f);
			return Pos;
		}
		if(P_Num == "i44") {
			Vector3 Pos = new Vector3(0f,-0.35f,12f);
			return Pos;
		}
		if(P_Num == "i45") {
			Vector3 Pos = new Vector3(0f,-0.35f,11f);
			return Pos;
		}
		if(P_Num == "i46") {
			Vector3 Pos = new Vector3(0f,-0.35f,10f);
			return Pos;
		}
		if(P_Num == "i47") {
			Vector3 Pos = new Vector3(0f,-0.35f,9f);
			return Pos;
		}
		if(P_Num == "i48") {
			Vector3 Pos = new Vector3(0f,-0.35f,8f);
			return Pos;
		}
		if(P_Num == "i49") {
			Vector3 Pos = new Vector3(0f,-0.35f,7f);
			return Pos;
		}
		if(P_Num == "i51") {
			Vector3 Pos = new Vector3(1f,-0.35f,15f);
			return Pos;
		}
		if(P_Num == "i52") {
			Vector3 Pos = new Vector3(1f,-0.35f,14f);
			return Pos;
		}
		if(P_Num == "i53") {
			Vector3 Pos = new Vector3(1f,-0.35f,13f);
			return Pos;
		}
		if(P_Num == "i54") {
			Vector3 Pos = new Vector3(1f,-0.35f,12f);
			return Pos;
		}
		if(P_Num == "i55") {
			Vector3 Pos = new Vector3(1f,-0.35f,11f);
			return Pos;
		}
		if(P_Num == "i56") {
			Vector3 Pos = new Vector3(1f,-0.35f,10f);
			return Pos;
		}
		if(P_Num == "i57") {
			Vector3 Pos = new Vector3(1f,-0.35f,9f);
			return Pos;
		}
		if(P_Num == "i58") {
			Vector3 Pos = new Vector3(1f,-0.35f,8f);
			return Pos;
		}
		if(P_Num == "i59") {
			Vector3 Pos = new Vector3(1f,-0.35f,7f);
			return Pos;
		}
		if(P_Num == "i61") {
			Vector3 Pos = new Vector3(2f,-0.35f,15f);
			return Pos;
		}
		if(P_Num == "i62") {
			Vector3 Pos = new Vector3(2f,-0.35f,14f);
			return Pos;
		}
		if(P_Num == "i63") {
			Vector3 Pos = new Vector3(2f,-0.35f,13f);
			return Pos;
		}
		if(P_Num == "i64") {
			Vector3 Pos = new Vector3(2f,-0.35f,12f);
			return Pos;
		}
		if(P_Num == "i65") {
			Vector3 Pos = new Vector3(2f,-0.35f,11f);
			return Pos;
		}
		if(P_Num == "i66") {
			Vector3 Pos = new Vector3(2f,-0.35f,10f);
			return Pos;
		}
		if(P_Num == "i67") {
			Vector3 Pos = new Vector3(2f,-0.35f,9f);
			return Pos;
		}
		if(P_Num == "i68") {
			Vector3 Pos = new Vector3(2f,-0.35f,8f);
			return Pos;
		}
		if(P_Num == "i69") {
			Vector3 Pos = new Vector3(2f,-0.35f,7f);
			return Pos;
		}
		if(P_Num == "i71") {
			Vector3 Pos = new Vector3(3f,-0.35f,15f);
			return Pos;
		}
		if(P_Num == "i72") {
			Vector3 Pos = new Vector3(3f,-0.35f,14f);
			return Pos;
		}
		if(P_Num == "i73") {
			Vector3 Pos = new Vector3(3f,-0.35f,13f);
			return Pos;
		}
		if(P_Num == "i74") {
			Vector3 Pos = new Vector3(3f,-0.35f,12f);
			return Pos;
		}
		if(P_Num == "i75") {
			Vector3 Pos = new Vector3(3f,-0.35f,11f);
			return Pos;
		}
		if(P_Num == "i76") {
			Vector3 Pos = new Vector3(3f,-0.35f,10f);
			return Pos;
		}
		if(P_Num == "i77") {
			Vector3 Pos = new Vector3(3f,-0.35f,9f);
			return Pos;
		}
		if(P_Num == "i78") {
			Vector3 Pos = new Vector3(3f,-0.35f,8f);
			return Pos;
		}
		if(P_Num == "i79") {
			Vector3 Pos = new Vector3(3f,-0.35f,7f);
			return Pos;
		}
		// Returned when no ID matched, null included; callers use it as is, so the item is placed
		// at the world origin.
		Vector3 Pos0 = new Vector3(0f,0f,0f);
		return Pos0;
	}
	
}
