/*
 * Loads a saved player profile from example.xml at Start and copies each known row into its label.
 * pathForDocumentsFile chooses the folder per platform. XmlRead parses the whole document and
 * walks the root's children, matching each one by element name, so their order does not matter and
 * unknown elements are skipped. A missing or malformed file makes Load throw, and Start stops
 * there.
 */
using UnityEngine;
using System.IO;
using System.Xml;
using System;

//read xml(.xml in Bug)

public class xml_read : MonoBehaviour
{
	public GUIText ID, ScoreBest, ScoreCurrent, GoldTotal, GoldCurrent, Life, Playcount, ItemSlot1, ItemSlot2, ItemSlot3;

	public string pathForDocumentsFile (string filename)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
						// With "/v/App.app/Data", dropping five characters and then the last
						// segment leaves "/v", so the file is "/v/Documents/example.xml".
						string tDocumentsPath = Application.dataPath.Substring (0, Application.dataPath.Length - 5);
						tDocumentsPath = tDocumentsPath.Substring (0, tDocumentsPath.LastIndexOf ('/'));
			
						return Path.Combine (Path.Combine (tDocumentsPath, "Documents"), filename);
				} else if (Application.platform == RuntimePlatform.Android) {
						string tDocumentsPath = Application.persistentDataPath + "/";
						return Path.Combine(tDocumentsPath,filename);
				} else {
			// Outside iOS and Android the file is read from the StreamingAssets folder under
			// dataPath.
			string tDocumentsPath = Application.dataPath + "/StreamingAssets/";
			return Path.Combine(tDocumentsPath,filename);
		}
	}

	public void XmlRead ()
	{
				//ready to read xml(filename)
				string filename = "example.xml";

				//join string and find path 
				string filePath = pathForDocumentsFile (filename);

				//use .net library to read xml(.loadxml used InnerText)
				XmlDocument xmlDoc = new XmlDocument ();
				// With no resolver, Load does not fetch external DTDs or entities named in the
				// file.
				xmlDoc.XmlResolver = null;
				xmlDoc.Load (filePath);
		
				//get root node of xml object
				XmlElement root = xmlDoc.DocumentElement;
				//get children of root node
				XmlNodeList nodes = root.ChildNodes;
		
				foreach (XmlNode node in nodes) {
						//switch node by name
						switch (node.Name) {
			
								case "row1":
										string id = node.InnerText;
										ID.text = id;
										break;
								case "row2":
										// row2 and row3 hold child elements. If S1, S2, G1 or G2
										// is missing, the indexer returns null and reading
										// InnerText throws.
										string ScoreBests = node ["S1"].InnerText;
										string ScoreCurrents = node ["S2"].InnerText;
										ScoreBest.text = ScoreBests;
										ScoreCurrent.text = ScoreCurrents;
										break;
								case "row3":     
										string RowGoldCurrent = node ["G1"].InnerText;
										string RowGoldTotal = node ["G2"].InnerText;
										GoldCurrent.text = RowGoldCurrent;
										GoldTotal.text = RowGoldTotal;
										break;

								case "row4":     
										string Lives = node.InnerText;
										Life.text = Lives;
										break;
								case "row5":     
										string Playcounts = node.InnerText;
										Playcount.text = Playcounts;
										break;
								case "row6":     
										string ItemSlot_1 = node.InnerText;
										ItemSlot1.text = ItemSlot_1;
										break;
								case "row7":     
										string ItemSlot_2 = node.InnerText;
										ItemSlot2.text = ItemSlot_2;
										break;
								case "row8":     
										string ItemSlot_3 = node.InnerText;
										ItemSlot3.text = ItemSlot_3;
										break;
			
						}
			
				}
	}


	// Use this for initialization
	void Start ()
	{
		XmlRead ();
	}
}
