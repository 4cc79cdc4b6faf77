using UnityEngine;
using System.Xml;

/// <summary>
/// Writes awsome.xml on xml_read_awsome's path: row1 to row6 from the labels Awsome_A, Awsome_W,
/// Awsome_S, Awsome_O, Awsome_M and Awsome_E, found by name.
/// </summary>
public class xml_save_awsome : MonoBehaviour {

	public void XmlSave ()
	{
		string[] letters = { "Awsome_A", "Awsome_W", "Awsome_S", "Awsome_O", "Awsome_M", "Awsome_E" };

		XmlTextWriter textWriter = new XmlTextWriter (xml_read_public.pathForDocumentsFile ("awsome.xml"), System.Text.Encoding.UTF8);
		textWriter.Formatting = Formatting.Indented;
		textWriter.WriteStartDocument ();
		textWriter.WriteStartElement ("rows");
		for (int i = 0; i < letters.Length; i++) {
			GUIText letter = GameObject.Find (letters [i]).guiText;
			textWriter.WriteElementString ("row" + (i + 1), letter.text);
		}
		textWriter.WriteEndElement ();
		textWriter.WriteEndDocument ();
		textWriter.Close ();
	}
}
