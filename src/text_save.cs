/*
 * Writes the Gold label's text as the single line of example.xml when the object starts. XmlRead,
 * which loads that line back into Gold, can be called by others but is not run by Start.
 */
using UnityEngine;
using System.IO;
using System;

public class text_save : MonoBehaviour {

	public TextAsset GameAsset;
	public GUIText ID,ScoreBest,ScoreCurrent,Gold,Life,Playcount,ItemSlot1,ItemSlot2,ItemSlot3;
	
	//讀寫Xml
	public string pathForDocumentsFile(string filename)
	{
		// On Android the file sits in the parent of persistentDataPath: "/d/files" is cut at its
		// last '/' to "/d", giving "/d/example.xml".
		if (Application.platform == RuntimePlatform.IPhonePlayer) 
		{
			string tDocumentsPath = Application.dataPath.Substring(0, Application.dataPath.Length - 5);
			tDocumentsPath = tDocumentsPath.Substring(0, tDocumentsPath.LastIndexOf('/'));
			return Path.Combine(Path.Combine(tDocumentsPath,"Documents"),filename);
		}
		else if (Application.platform == RuntimePlatform.Android) 
		{
			string tDocumentsPath = Application.persistentDataPath;
			tDocumentsPath = tDocumentsPath.Substring(0, tDocumentsPath.LastIndexOf('/'));
			return Path.Combine(tDocumentsPath,filename); 
		}
		else
		{
			// Other platforms use the parent of dataPath, so "/proj/Assets" becomes "/proj". A
			// path with no '/' makes LastIndexOf return -1, and Substring throws.
			string tDocumentsPath = Application.dataPath;
			tDocumentsPath = tDocumentsPath.Substring(0, tDocumentsPath.LastIndexOf('/'));
			return Path.Combine(tDocumentsPath,filename);
		}
	}
	
	public void XmlRead()
	{
		//設定XML檔名
		string filePath = pathForDocumentsFile("example.xml");
		print (filePath+"GGG");

		/*-------------以下讀取XML--------------------*/
		// Before the first save there is no file: the labels keep their text.
		if (!File.Exists (filePath)) return;
		//準備一下讀取檔案
		StreamReader reader = File.OpenText (filePath);
		//讀取檔案中的第一行
		string n = reader.ReadLine ();
		//關閉檔案的連接
		reader.Close ();
		//字串加入
		Gold.text = n;		
		Life.text = filePath;
	}
	
	public void XmlSave(){
		/*-------------以下寫出XML--------------------*/
		//設定XML檔名
		string filePath = pathForDocumentsFile("example.xml");
		print (filePath);

		//準備一下寫檔案
		StreamWriter writer = File.CreateText (filePath);
		//把GUI上的資料寫入檔案下一行的位置
		string n =  Gold.text;
		// WriteLine ends the text with a newline, which ReadLine in XmlRead strips again.
		writer.WriteLine (n);
		//關閉檔案的連接
		writer.Close ();
	}
	
	// Use this for initialization
	void Start () {
		XmlSave();

	}
}
