/*
 * Loads five item prices from an XML TextAsset and shows each one in two UILabels. XmlRead parses
 * PriceAsset into the itemPrice GUIText fields. Start calls it first, then copies each field to
 * the labels item_price_N and item_price_sN, found by name.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;


public class xml_itemP_read : MonoBehaviour{

	public TextAsset PriceAsset;

	public GUIText itemPrice1;
	public GUIText itemPrice2;
	public GUIText itemPrice3;
	public GUIText itemPrice4;
	public GUIText itemPrice5;

	private static Dictionary<string,int> testDictionary;
	
	public void XmlRead()
	{
		
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.XmlResolver = null;
		// LoadXml parses the asset text in memory, so no file path is involved, and the null
		// resolver keeps external resources from being fetched.
		xmlDoc.LoadXml(PriceAsset.text);

		//ノードのリストを取得
		XmlElement root = xmlDoc.DocumentElement;
		XmlNodeList nodes = root.ChildNodes;
		
		//ノードを巡回し要素を読み取る
		foreach (XmlNode node in nodes) {
			// row1 to row5 fill itemPrice1 to itemPrice5 and other names are ignored; a missing
			// row leaves its field as it was, and a repeated row keeps the last text.
			switch (node.Name) {
			case "row1":
				string valueRow1 = node.InnerText;
				itemPrice1.text = valueRow1;
				break;
			case "row2":
				string valueRow2 = node.InnerText;
				itemPrice2.text = valueRow2;
				break;
			case "row3":
				string valueRow3 = node.InnerText;
				itemPrice3.text = valueRow3;
				break;
			case "row4":
				string valueRow4 = node.InnerText;
				itemPrice4.text = valueRow4;
				break;
			case "row5":
				string valueRow5 = node.InnerText;
				itemPrice5.text = valueRow5;
				break;
			}
		}
	}

	
	void Start() {
		
		// Must run before the copies below, which read the fields it has just filled.
		XmlRead ();
		
		//1
		string valueRow1 = itemPrice1.guiText.text;
		// Both labels of an item get the same unformatted text, and each name must exist in the
		// scene with a UILabel.
		UILabel itemPriceAC = GameObject.Find( "item_price_1" ).GetComponent<UILabel>();
		UILabel buyGoldWAC = GameObject.Find( "item_price_s1" ).GetComponent<UILabel>();
		buyGoldWAC.text = valueRow1;
		itemPriceAC.text = valueRow1;

		//2
		string valueRow2 = itemPrice2.guiText.text;
		UILabel itemPriceHR = GameObject.Find( "item_price_2" ).GetComponent<UILabel>();
		UILabel buyGoldWHR = GameObject.Find( "item_price_s2" ).GetComponent<UILabel>();
		buyGoldWHR.text = valueRow2;
		itemPriceHR.text = valueRow2;

		//3
		string valueRow3 = itemPrice3.guiText.text;
		UILabel itemPriceMZ = GameObject.Find( "item_price_3" ).GetComponent<UILabel>();
		UILabel buyGoldWMZ = GameObject.Find( "item_price_s3" ).GetComponent<UILabel>();
		buyGoldWMZ.text = valueRow3;
		itemPriceMZ.text = valueRow3;

		//4
		string valueRow4 = itemPrice4.guiText.text;
		UILabel itemPriceMR = GameObject.Find( "item_price_4" ).GetComponent<UILabel>();
		UILabel buyGoldWMR = GameObject.Find( "item_price_s4" ).GetComponent<UILabel>();
		buyGoldWMR.text = valueRow4;
		itemPriceMR.text = valueRow4;

		//5
		string valueRow5 = itemPrice5.guiText.text;
		UILabel itemPriceMC = GameObject.Find( "item_price_5" ).GetComponent<UILabel>();
		UILabel buyGoldWMC = GameObject.Find( "item_price_s5" ).GetComponent<UILabel>();
		buyGoldWMC.text = valueRow5;
		itemPriceMC.text = valueRow5;
	}

}
