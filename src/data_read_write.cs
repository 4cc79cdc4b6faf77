/*
 * Saves one string to a file and reads it back. writeStringToFile and readStringFromFile both get
 * the file's location from pathForDocumentsFile, so for the same name they address the same file
 * on each platform.
 */
using UnityEngine;
using System.IO;

public class data_read_write : MonoBehaviour
{
	public void writeStringToFile (string str, string filename)
	{
		string path = pathForDocumentsFile(filename);
		
		// FileMode.Create replaces any existing file, so only the latest string is kept.
		FileStream file = new FileStream(path, FileMode.Create, FileAccess.Write);
		StreamWriter sw = new StreamWriter(file);
		sw.WriteLine (str);
		sw.Close();
		file.Close(); 
	}
	
	public string readStringFromFile (string filename)
	{		
		string path = pathForDocumentsFile(filename);
		
		// A missing file gives null instead of an exception.
		if (File.Exists (path)) {
			FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read);
			
			StreamReader sr = new StreamReader(file);
			string fileContents = null;
			// Only the first line comes back: after writing "a\nb", this returns "a".
			fileContents = sr.ReadLine();
			sr.Close();
			file.Close();
			return fileContents;
		}
		return null;
	}
	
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

	// Use this for initialization
	void Start ()
	{
	
	}

	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
}
