using UnityEngine;
using System.IO;
using System.Xml;

/// <summary>
/// Writes awsome.xml on xml_read_awsome's path: row1 to row6 from the labels Awsome_A, Awsome_W,
/// Awsome_S, Awsome_O, Awsome_M and Awsome_E, found by name.
/// </summary>
public class xml_save_awsome : MonoBehaviour {

	public string pathForDocumentsFile (string filename)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			string path = Application.dataPath.Substring (0, Application.dataPath.Length - 5);
			path = path.Substring (0, path.LastIndexOf ('/'));
			return Path.Combine (Path.Combine (path, "Documents"), filename);
		} else if (Application.platform == RuntimePlatform.Android) {
			string path = Application.persistentDataPath + "/";
			return Path.Combine (path, filename);
		} else {
			string path = Application.dataPath + "/StreamingAssets/";
			return Path.Combine (path, filename);
		}
	}

	public void XmlSave ()
	{
		string[] letters = { "Awsome_A", "Awsome_W", "Awsome_S", "Awsome_O", "Awsome_M", "Awsome_E" };

		XmlTextWriter textWriter = new XmlTextWriter (pathForDocumentsFile ("awsome.xml"), System.Text.Encoding.UTF8);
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
