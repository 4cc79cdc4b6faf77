/*
 * Writes the player profile from ten labels into example.xml. row2 holds S1 and S2, and row3 holds
 * G1 (current gold) and G2 (total gold). The path rule and element layout are the same ones the
 * xml_read class parses, so that class can load what is written here.
 */
using UnityEngine;
using System.IO;
using System.Xml;
using System;


public class xml_save : MonoBehaviour {
	public GUIText ID,ScoreBest,ScoreCurrent,GoldTotal,GoldCurrent,Life,Playcount,ItemSlot1,ItemSlot2,ItemSlot3;
	
	public string pathForDocumentsFile (string filename)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
						string tDocumentsPath = Application.dataPath.Substring (0, Application.dataPath.Length - 5);
						tDocumentsPath = tDocumentsPath.Substring (0, tDocumentsPath.LastIndexOf ('/'));
			
						return Path.Combine (Path.Combine (tDocumentsPath, "Documents"), filename);
				} else if (Application.platform == RuntimePlatform.Android) {
						// On Android the file goes straight into persistentDataPath. Path.Combine
						// adds no second separator after the trailing '/'.
						string tDocumentsPath = Application.persistentDataPath + "/";
						return Path.Combine(tDocumentsPath,filename);
				} else {
			// Other platforms write into the StreamingAssets folder under dataPath. That folder
			// has to exist already, since the writer creates only the file.
			string tDocumentsPath = Application.dataPath + "/StreamingAssets/";
			return Path.Combine(tDocumentsPath,filename);
		}
	}
	

	
	public void XmlSave(){
		//Read File Name
		string filePath = pathForDocumentsFile("example.xml");
		
		// An existing file at filePath is replaced, so every call rewrites the whole profile.
		XmlTextWriter textWriter = new XmlTextWriter(filePath,System.Text.Encoding.UTF8);		
		textWriter.Formatting = Formatting.Indented;		
		textWriter.WriteStartDocument(); 
		
		textWriter.WriteStartElement("rows");
		
		textWriter.WriteStartElement("row1"); 
		textWriter.WriteString(ID.text);
		textWriter.WriteEndElement();
		
		textWriter.WriteStartElement("row2");  
		textWriter.WriteStartElement("S1");
		textWriter.WriteString(ScoreBest.text);
		textWriter.WriteEndElement();
		textWriter.WriteStartElement("S2");
		textWriter.WriteString(ScoreCurrent.text);
		textWriter.WriteEndElement();
		textWriter.WriteEndElement();
		
		textWriter.WriteStartElement("row3");  
		// G1 and G2 are children of row3, so any reader has to look them up by name instead of
		// taking row3's text.
		textWriter.WriteStartElement("G1");
		textWriter.WriteString(GoldCurrent.text);
		textWriter.WriteEndElement();
		textWriter.WriteStartElement("G2");
		textWriter.WriteString(GoldTotal.text);
		textWriter.WriteEndElement();
		// This end tag closes row3; leaving it out would nest row4 inside row3.
		textWriter.WriteEndElement();
		
		textWriter.WriteStartElement("row4");  
		textWriter.WriteString(Life.text);
		textWriter.WriteEndElement();
		
		textWriter.WriteStartElement("row5");  
		textWriter.WriteString(Playcount.text);
		textWriter.WriteEndElement();
		
		textWriter.WriteStartElement("row6");  
		textWriter.WriteString(ItemSlot1.text);
		textWriter.WriteEndElement();
		
		textWriter.WriteStartElement("row7");  
		textWriter.WriteString(ItemSlot2.text);
		textWriter.WriteEndElement();
		
		textWriter.WriteStartElement("row8");  
		textWriter.WriteString(ItemSlot3.text);
		textWriter.WriteEndElement();
		
		textWriter.WriteEndElement();
		
		textWriter.WriteEndDocument();
		
		textWriter.Close();
		
	}
	
	
	// Use this for initialization
	void Start () {
		// Start saves the label texts only when there is no file yet, so stored progress is kept.
		if (!File.Exists (pathForDocumentsFile ("example.xml"))) XmlSave ();
	}
}
