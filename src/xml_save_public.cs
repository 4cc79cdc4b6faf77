using UnityEngine;
using System.Xml;

/// <summary>
/// Writes the save file example.xml as xml_save does. It has no Start: it saves only when called,
/// since the result reads the file first.
/// </summary>
public class xml_save_public : MonoBehaviour {

	public GUIText ID, ScoreBest, ScoreCurrent, GoldTotal, GoldCurrent, Life, Playcount, ItemSlot1, ItemSlot2, ItemSlot3;

	// Play end and result: everything the labels show.
	public void XmlSave ()
	{
		Save (ScoreCurrent.text, GoldCurrent.text);
	}

	// Result reset: the profile, with the play's score and gold back at 0.
	public void XmlSavePublic ()
	{
		Save ("0", "0");
	}

	void Save (string scoreCurrent, string goldCurrent)
	{
		XmlTextWriter textWriter = new XmlTextWriter (xml_read_public.pathForDocumentsFile ("example.xml"), System.Text.Encoding.UTF8);
		textWriter.Formatting = Formatting.Indented;
		textWriter.WriteStartDocument ();
		textWriter.WriteStartElement ("rows");

		textWriter.WriteElementString ("row1", ID.text);

		textWriter.WriteStartElement ("row2");
		textWriter.WriteElementString ("S1", ScoreBest.text);
		textWriter.WriteElementString ("S2", scoreCurrent);
		textWriter.WriteEndElement ();

		// G1 is the play's gold and G2 the total, the order xml_read expects.
		textWriter.WriteStartElement ("row3");
		textWriter.WriteElementString ("G1", goldCurrent);
		textWriter.WriteElementString ("G2", GoldTotal.text);
		textWriter.WriteEndElement ();

		textWriter.WriteElementString ("row4", Life.text);
		textWriter.WriteElementString ("row5", Playcount.text);
		textWriter.WriteElementString ("row6", ItemSlot1.text);
		textWriter.WriteElementString ("row7", ItemSlot2.text);
		textWriter.WriteElementString ("row8", ItemSlot3.text);

		textWriter.WriteEndElement ();
		textWriter.WriteEndDocument ();
		textWriter.Close ();
	}
}
