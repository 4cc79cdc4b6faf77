using UnityEngine;
using System;
using System.Xml;
using System.IO;

/// <summary>
/// OnOff is set per button. Only "1" and "0" do anything; any other value leaves the file and
/// volume unchanged.
/// </summary>
public class Sound_On_Off : MonoBehaviour {

	public GUIText SoundOption;
	public string OnOff;

	public string pathForDocumentsFile(string filename)
	{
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
	/// Overwrites Option.xml with a single row1 holding the choice, then applies it at once.
	/// </summary>
	void OnClick() {
		
		if ( OnOff == "1" ) {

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

			// "1" is the same value xml_create_option writes, so both leave the file in the same
			// state.
			textWritter.WriteString("1");
			
			//原因となった対応するそれぞれの開始タグにタグを付加する。
			textWritter.WriteEndElement();
			
			textWritter.WriteEndElement();
			
			//ドキュメントを終了させる。
			textWritter.WriteEndDocument();

			//以前の及びすべての関連リソースを閉じます。
			textWritter.Close();

			// SoundOption mirrors the saved value so it matches the file without reloading it.
			SoundOption.text = "1";

			// Full volume: the listener's volume runs from 0 to 1.
			AudioListener.volume = 1;


		}

		
		// Same layout as the "1" branch; only the stored value and the volume differ.
		if ( OnOff == "0" ) {
			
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
			
			textWritter.WriteString("0");
			
			//原因となった対応するそれぞれの開始タグにタグを付加する。
			textWritter.WriteEndElement();
			
			textWritter.WriteEndElement();
			
			//ドキュメントを終了させる。
			textWritter.WriteEndDocument();
			
			//以前の及びすべての関連リソースを閉じます。
			textWritter.Close();
			
			SoundOption.text = "0";
			
			// A volume of 0 mutes every sound in the scene through the listener.
			AudioListener.volume = 0;
			
			
		}

	}
}
