/*
 * Round-trips the Gold label through a one-line text file at Start. XmlRead first replaces Gold
 * with the stored line if the file exists, then XmlSave writes Gold back out. On the first run the
 * label's own text becomes the saved value. On later runs the stored value is rewritten unchanged.
 */
using UnityEngine;
using System.IO;
using System;
//read and write both .cs

public class text_save_read : MonoBehaviour {
	
	public TextAsset GameAsset;
	public GUIText ID,ScoreBest,ScoreCurrent,Gold,Life,Playcount,ItemSlot1,ItemSlot2,ItemSlot3;
	
	//讀寫Xml
	public string pathForDocumentsFile(string filename)
	{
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
		// Only the first line survives a later XmlRead, so Gold text that contains a newline comes
		// back cut off at it.
		writer.WriteLine (n);
		//關閉檔案的連接
		writer.Close ();
	}
	// Use this for initialization
	void Start () {
		// Reading has to come before saving: saving first would overwrite the stored line with the
		// label's starting text.
		XmlRead ();
		XmlSave();
		
	}
}
