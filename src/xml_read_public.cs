using UnityEngine;
using System.IO;
using System.Xml;

/// <summary>
/// Reads the save file example.xml (xml_save's layout, on xml_read's path) into the profile
/// labels. XmlReadAll also fills the play's results: its score (S2), its gold (G1) and the AWSOME
/// bonus from awsome.xml.
/// </summary>
public class xml_read_public : MonoBehaviour {

	public GUIText ID, ScoreBest, ScoreCurrent, GoldTotal, GoldCurrent, Life, Playcount, ItemSlot1, ItemSlot2, ItemSlot3, AwsomeCount;

	// The save scripts' path rule, xml_read's: xml_save_public and xml_save_awsome write there too.
	public static string pathForDocumentsFile (string filename)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			string tDocumentsPath = Application.dataPath.Substring (0, Application.dataPath.Length - 5);
			tDocumentsPath = tDocumentsPath.Substring (0, tDocumentsPath.LastIndexOf ('/'));
			return Path.Combine (Path.Combine (tDocumentsPath, "Documents"), filename);
		} else if (Application.platform == RuntimePlatform.Android) {
			string tDocumentsPath = Application.persistentDataPath + "/";
			return Path.Combine (tDocumentsPath, filename);
		} else {
			string tDocumentsPath = Application.dataPath + "/StreamingAssets/";
			return Path.Combine (tDocumentsPath, filename);
		}
	}

	// Title and play start: the profile only, so the play's own score and gold labels stay as
	// they are.
	public void XmlReadPublic ()
	{
		XmlRead (false);
	}

	// Result: the profile, the play's score and gold, and the AWSOME bonus.
	public void XmlReadAll ()
	{
		XmlRead (true);

		XmlDocument xmlDoc = new XmlDocument ();
		xmlDoc.XmlResolver = null;
		xmlDoc.Load (pathForDocumentsFile ("awsome.xml"));

		// row1 to row6 hold one letter each, "1" once it is collected: 1000 a letter, 10000 for
		// all six.
		int letters = 0;
		foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes) {
			if (node.Name.StartsWith ("row") && node.InnerText == "1") {
				letters += 1;
			}
		}
		int bonus = letters * 1000;
		if (letters == 6) {
			bonus = 10000;
		}
		AwsomeCount.text = bonus.ToString ();
	}

	void XmlRead (bool withPlay)
	{
		XmlDocument xmlDoc = new XmlDocument ();
		xmlDoc.XmlResolver = null;
		xmlDoc.Load (pathForDocumentsFile ("example.xml"));

		foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes) {
			switch (node.Name) {
			case "row1":
				ID.text = node.InnerText;
				break;
			case "row2":
				ScoreBest.text = node ["S1"].InnerText;
				if (withPlay) {
					ScoreCurrent.text = node ["S2"].InnerText;
				}
				break;
			case "row3":
				GoldTotal.text = node ["G2"].InnerText;
				if (withPlay) {
					GoldCurrent.text = node ["G1"].InnerText;
				}
				break;
			case "row4":
				Life.text = node.InnerText;
				break;
			case "row5":
				Playcount.text = node.InnerText;
				break;
			case "row6":
				ItemSlot1.text = node.InnerText;
				break;
			case "row7":
				ItemSlot2.text = node.InnerText;
				break;
			case "row8":
				ItemSlot3.text = node.InnerText;
				break;
			}
		}
	}
}
