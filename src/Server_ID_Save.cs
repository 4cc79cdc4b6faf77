/*
 * Builds a new server ID and writes it to ServerID.xml, the file Server_ID_Load reads back.
 * pathForDocumentsFile chooses the folder by the same rules as the loader. OnClick appends a
 * timestamp to UserId's text and writes the result as the only row1 under a rows root, replacing
 * any earlier file.
 */
using UnityEngine;
using System;
using System.Xml;
using System.Text;
using System.IO;

public class Server_ID_Save : MonoBehaviour {

	public GUIText UserId;

	public string pathForDocumentsFile(string filename)
	{
		// These are the same rules as in Server_ID_Load, so both classes resolve ServerID.xml to
		// one path.
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			string path	= Application.dataPath.Substring(0, Application.dataPath.Length - 5);
			path		= path.Substring(0, path.LastIndexOf('/'));
			return System.IO.Path.Combine(System.IO.Path.Combine(path, "Documents"), filename);
		}
		else if(Application.platform == RuntimePlatform.Android)
		{
			string path	= Application.persistentDataPath + "/";
			return System.IO.Path.Combine(path, filename);
		}
		else
		{
			string path	= Application.dataPath + "/StreamingAssets/";
			return System.IO.Path.Combine(path, filename);
		}
	}

	
	void OnClick() {

		//待机的ID字符串
		string valueRow1 = UserId.text;

		// This gives twelve digits: two-digit year, day, month, hour on a 12-hour clock, minute
		// and second, with no AM/PM marker.
		string myDate = DateTime.Now.ToString("yyddMMhhmmss");
	    
		string newValueRow1 = valueRow1 + myDate;

		//出力先のファイルパス
		string outputFile = pathForDocumentsFile("ServerID.xml");
		
		//XmlTextWriter クラスの新規インスタンスを初期化し、ファイル (path) に出力し、エンコーディングを指定。
		XmlTextWriter textWritter = new XmlTextWriter(outputFile, System.Text.Encoding.UTF8);
		
		//XML の記述をインデントする。既定値は、Formatting.None。
		//XML 要素をインデントする場合は Formatting.Indented、インデントなしは Formatting.None を指定。
		textWritter.Formatting = Formatting.Indented;
		
		//XML ドキュメントを開始。
		textWritter.WriteStartDocument();
		
		//<rows> 要素の開始タグを書き込む。
		textWritter.WriteStartElement("rows");
		
		//要素名 "row1" のタグを書き込む。
		textWritter.WriteStartElement("row1");
		
		//指定値として渡す object を、指定値の型の正しい書式に変換して、
		//その指定値の文字列表現をこのライターに書き込む。
		textWritter.WriteString(newValueRow1);
		
		//原因となった対応するそれぞれの開始タグにタグを付加する。
		textWritter.WriteEndElement();
		
		// Closes rows, since row1 was closed just above.
		textWritter.WriteEndElement();
		
		//ドキュメントを終了させる。
		textWritter.WriteEndDocument();

		//以前の及びすべての関連リソースを閉じます。
		textWritter.Close();

	}

}
