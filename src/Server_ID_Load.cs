/*
 * Reads the saved server ID from ServerID.xml in a platform-dependent folder and shows it.
 * pathForDocumentsFile picks the folder. Start loads the file and copies the text of each root
 * child named row1 into ServerId, ignoring other children.
 */
using UnityEngine;
using System;
using System.Xml;
using System.IO;
using System.Collections.Generic;


public class Server_ID_Load : MonoBehaviour{
	/*
	The XmlDocument Load method accepts a file path, a URL, a System.IO.Stream, a System.IO.TextReader or an System.Xml.XmlReader.
	
	*/

	public GUIText ServerId;

	private static Dictionary<string,int> testDictionary;

	public string pathForDocumentsFile(string filename)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			// On iPhone, the data path loses its last five characters and then its final segment,
			// and Documents is appended in that parent folder.
			string path	= Application.dataPath.Substring(0, Application.dataPath.Length - 5);
			path		= path.Substring(0, path.LastIndexOf('/'));
			return Path.Combine(Path.Combine(path, "Documents"), filename);
		}
		else if(Application.platform == RuntimePlatform.Android )
		{
			string path	= Application.persistentDataPath + "/";
			return Path.Combine(path, filename);
		}
		else
		{
			//其他的情况
			string path = Application.dataPath + "/StreamingAssets/";
			return Path.Combine(path, filename);
		}
	}


	void Start(){

		string loadDocXml = pathForDocumentsFile("ServerID.xml");

			XmlDocument xmlDoc = new XmlDocument();
			// A null resolver keeps the document from fetching external resources such as a DTD.
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(loadDocXml);
			//ノードのリストを取得
			XmlElement root = xmlDoc.DocumentElement;
			XmlNodeList nodes = root.ChildNodes;
			
			//ノードを巡回し要素を読み取る
			foreach (XmlNode node in nodes) {
				switch (node.Name) {
				case "row1":
					string valueRow1 = node.InnerText;
					ServerId.text = valueRow1;
					break;
				}
			}
	}

}
