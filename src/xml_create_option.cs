/*
 * Writes Option.xml with a single row1 holding "1" under a rows root, using the same platform
 * folder and layout that Sound_On_Off uses for its sound setting.
 */
using UnityEngine;
using System;
using System.Xml;
using System.Text;
using System.IO;

public class xml_create_option : MonoBehaviour {

	public string pathForDocumentsFile(string filename)
	{
		// The iPhone branch trims the data path to reach the Documents folder beside it; Android
		// uses persistent data and other platforms use StreamingAssets.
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
	
	
	/// <summary>
	/// Creates or overwrites the file on each click.
	/// </summary>
	void OnClick() {

		//出力先のファイルパス
		string outputFile = pathForDocumentsFile("Option.xml");
		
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
		
		// "1" is the value Sound_On_Off writes when it turns the sound on.
		textWritter.WriteString("1");
		
		//原因となった対応するそれぞれの開始タグにタグを付加する。
		textWritter.WriteEndElement();
		
		// Closes rows; WriteEndDocument would also close any elements still open.
		textWritter.WriteEndElement();
		
		//ドキュメントを終了させる。
		textWritter.WriteEndDocument();
		
		//以前の及びすべての関連リソースを閉じます。
		textWritter.Close();

	}
}
