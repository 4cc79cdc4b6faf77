/*
 * Copies the player profile bundled as the GameAsset text into nine labels, then writes those
 * labels out as a new XML file. XmlRead matches rows by element name, reading S1 and S2 inside
 * row2 and plain text elsewhere. XmlSave emits the same rows in a fixed order, so XmlRead can
 * parse what it writes.
 */
using UnityEngine;
using System.Xml;


public class xml_read_save : MonoBehaviour {
	public TextAsset GameAsset;
	public GUIText ID,ScoreBest,ScoreCurrent,Gold,Life,Playcount,ItemSlot1,ItemSlot2,ItemSlot3;

	
	public void XmlRead()
	{
		XmlDocument doc = new XmlDocument(); 
		doc.XmlResolver = null;
		// LoadXml parses the asset's text from memory; no file is opened here.
		doc.LoadXml(GameAsset.text);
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
					string ScoreBests = body["S1"].InnerText;
					string ScoreCurrents = body["S2"].InnerText;
					ScoreBest.text = ScoreBests;
					ScoreCurrent.text = ScoreCurrents;
					break;
				
				case"row3":
					string Golds = body.InnerText;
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
	
	
	public void XmlSave(){

		// The relative path is resolved against the process's current directory, and any existing
		// file there is replaced.
		XmlTextWriter textWriter = new XmlTextWriter("Assets\\Data\\example.xml",System.Text.Encoding.UTF8);		
		textWriter.Formatting = Formatting.Indented;		
		// WriteStartDocument emits the XML declaration, which has to come before the root element.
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
		// This second end tag closes row2; the one before it closed S2.
		textWriter.WriteEndElement();
		
		textWriter.WriteStartElement("row3");  
		textWriter.WriteString(Gold.text);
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
		
		// WriteEndDocument closes any element still open. Close then flushes the buffered output
		// to the file; without Close the file can stay incomplete.
		textWriter.WriteEndDocument();
		
		textWriter.Close();
		
	}
	
	
	// Use this for initialization
	void Start () {
		// The bundled profile is read into the labels first, then written out.
		XmlRead ();
		XmlSave ();
	}
}
