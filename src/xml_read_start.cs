/*
 * Manages a player profile stored as example.xml. Start runs as a coroutine. If no copy exists in
 * persistentDataPath, it fetches the packaged one, writes it there, and then shows row3's gold in
 * the Gold label. XmlRead fills nine labels from the file chosen by pathForDocumentsFile. XmlSave
 * rewrites that file from the labels, but puts fixed text in row1. Start calls neither of them.
 */
using UnityEngine;
using System.IO;
using System.Xml;
using System;
using System.Collections;

//read xml ！！！！！！！！！！important read .xml file from the stream
public class xml_read_start : MonoBehaviour
{
	
	public TextAsset GameAsset;
	public GUIText ID, ScoreBest, ScoreCurrent, Gold, Life, Playcount, ItemSlot1, ItemSlot2, ItemSlot3;

	public string pathForDocumentsFile (string filename)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			// For iOS, "/v/App.app/Data" loses five characters and then its last segment, leaving
			// "/v", so the file is "/v/Documents/example.xml".
			string tDocumentsPath = Application.dataPath.Substring (0, Application.dataPath.Length - 5);
			tDocumentsPath = tDocumentsPath.Substring (0, tDocumentsPath.LastIndexOf ('/'));
			return Path.Combine (Path.Combine (tDocumentsPath, "Documents"), filename);
		} else if (Application.platform == RuntimePlatform.Android) {
			// Android uses persistentDataPath itself, where Start copies the file.
			string tDocumentsPath = Application.persistentDataPath;
			return Path.Combine (tDocumentsPath, filename);
		} else {
			string tDocumentsPath = Application.dataPath + "/StreamingAssets";
			// Adding "/StreamingAssets" and then cutting at the last '/' gives back dataPath
			// itself. So "/proj/Assets/StreamingAssets" becomes "/proj/Assets", and the file is
			// "/proj/Assets/example.xml".
			tDocumentsPath = tDocumentsPath.Substring (0, tDocumentsPath.LastIndexOf ('/'));
			return Path.Combine (tDocumentsPath, filename);
				
				
		}
	}
	
	public void XmlRead ()
	{
		string filePath = pathForDocumentsFile ("example.xml");
		print (filePath + "GGG");
		
		XmlDocument doc = new XmlDocument ();
		// A null resolver stops Load from fetching external DTDs or entities. A missing file still
		// makes Load throw.
		doc.XmlResolver = null;
		doc.Load (filePath);
		
		//get root node of xml object
		XmlElement root = doc.DocumentElement;
		//get children of root node
		XmlNodeList bodys = root.ChildNodes;
		
		
		foreach (XmlNode body in bodys) {
			//switch node by name
			switch (body.Name) {
				
			case "row1":
				string id = body.InnerText;
				ID.text = id;
				break;
				
			case "row2":
				// row2 must contain S1 and S2. A missing child makes the indexer return null, and
				// this line throws.
				string ScoreBests = body ["S1"].InnerText;
				string ScoreCurrents = body ["S2"].InnerText;
				ScoreBest.text = ScoreBests;
				ScoreCurrent.text = ScoreCurrents;
				break;
				
			// The saver's row3 holds G1 (current) and G2 (total): the total is shown. XmlSave writes
			// the gold as plain text.
			case "row3":
				string Golds = body ["G2"] != null ? body ["G2"].InnerText : body.InnerText;
				Gold.text = Golds;
				break;
				
			case "row4":     
				string Lives = body.InnerText;
				Life.text = Lives;
				break;
			case "row5":     
				string Playcounts = body.InnerText;
				Playcount.text = Playcounts;
				break;
			case "row6":     
				string ItemSlot_1 = body.InnerText;
				ItemSlot1.text = ItemSlot_1;
				break;
			case "row7":     
				string ItemSlot_2 = body.InnerText;
				ItemSlot2.text = ItemSlot_2;
				break;
			case "row8":     
				string ItemSlot_3 = body.InnerText;
				ItemSlot3.text = ItemSlot_3;
				break;
				
			}
			
		}
	}
	
	
	public void XmlSave ()
	{
		
		string filePath = pathForDocumentsFile ("example.xml");
		print (filePath);
		
		// The writer replaces any existing file at filePath, so each save rewrites the whole
		// profile.
		XmlTextWriter textWriter = new XmlTextWriter (filePath, System.Text.Encoding.UTF8);
		textWriter.Formatting = Formatting.Indented;
		textWriter.WriteStartDocument ();
		
		textWriter.WriteStartElement ("rows");
		
		textWriter.WriteStartElement ("row1");
		// row1 is written as the fixed text "player", not taken from the ID label.
		textWriter.WriteString ("player");
		textWriter.WriteEndElement ();
		
		textWriter.WriteStartElement ("row2");
		textWriter.WriteStartElement ("S1");
		textWriter.WriteString (ScoreBest.text);
		textWriter.WriteEndElement ();
		textWriter.WriteStartElement ("S2");
		textWriter.WriteString (ScoreCurrent.text);
		textWriter.WriteEndElement ();
		textWriter.WriteEndElement ();
		
		textWriter.WriteStartElement ("row3");
		textWriter.WriteString (Gold.text);
		textWriter.WriteEndElement ();
		
		textWriter.WriteStartElement ("row4");
		textWriter.WriteString (Life.text);
		textWriter.WriteEndElement ();
		
		textWriter.WriteStartElement ("row5");
		textWriter.WriteString (Playcount.text);
		textWriter.WriteEndElement ();
		
		textWriter.WriteStartElement ("row6");
		textWriter.WriteString (ItemSlot1.text);
		textWriter.WriteEndElement ();
		
		textWriter.WriteStartElement ("row7");
		textWriter.WriteString (ItemSlot2.text);
		textWriter.WriteEndElement ();
		
		textWriter.WriteStartElement ("row8");
		textWriter.WriteString (ItemSlot3.text);
		textWriter.WriteEndElement ();
		
		textWriter.WriteEndElement ();
		
		textWriter.WriteEndDocument ();
		
		textWriter.Close ();
		
	}
	
	
	// Use this for initialization
	IEnumerator Start ()
	{
		// This path is persistentDataPath itself, the file that XmlRead and XmlSave address on
		// Android.
		string filename = "example.xml";
		string filepath = Application.persistentDataPath + "/" + filename; 
		
		if(!File.Exists(filepath))
		{
			WWW read = new WWW("jar:file://"+Application.dataPath+"!/assets/"+filename);
			// The request loads in the background: its bytes are there once it is done.
			yield return read;
			// The fetched bytes are written unchanged. Later runs find this copy and skip the
			// fetch.
			File.WriteAllBytes(filepath, read.bytes);
		}	
		
		XmlDocument doc = new XmlDocument(); 
		doc.XmlResolver = null;
		doc.Load (filepath);
			
		XmlElement root = doc.DocumentElement;

		XmlNodeList bodys = root.ChildNodes;
			
		foreach (XmlNode body in bodys) {
			switch (body.Name) {			
					case "row3":
						// A row3 with G1 5 and G2 40 yields "40". A row3 holding only the text 40
						// has no G2, so the indexer returns null and "40" is used.
						string Golds = body ["G2"] != null ? body ["G2"].InnerText : body.InnerText;
						Gold.text = Golds;
						break;
			}				
		}
		
	}

}
