using UnityEngine;
using System.Xml;
//read xml only and overwrite more than one elements
public class xml_read_ex_a : MonoBehaviour {
	public TextAsset GameAsset;

	public GUIText labalA;
	public GUIText labalB;
	public GUIText labalBB;
	public GUIText labalC;

	private string a1;
	private string b1;
	private string bb1;
	private int c1;

	public void ReadXML()
	{		
		XmlDocument doc = new XmlDocument(); 
		doc.XmlResolver = null;
		// Parses the bundled TextAsset text. Nothing is read from or written to disk.
		doc.LoadXml(GameAsset.text);
		//get root node of xml object
		XmlElement root = doc.DocumentElement;
		//get children of root node
		XmlNodeList bodys = root.ChildNodes;
		foreach (XmlNode body in bodys)
		{
						//switch node by name
						switch (body.Name)
						{				
							// The row1 and row2 children must be named "name" and "action1".
							// Without them InnerText throws on null.
							case "row1":
								string hero = body["name"].InnerText;
								a1 = hero;
								break;  
							case "row2":
								string name = body["name"].InnerText;
								string action = body["action1"].InnerText;
								b1=name;
								bb1=action;
								break;   
							case "row3":
								// int.Parse throws on non-numeric text. With no row3, c1 stays 0.
								int actionValue = int.Parse(body["action1"].InnerText);
								c1=actionValue;
								break;   
						}
		}
	}
	
	
	// Use this for initialization
	void Start () {
		ReadXML ();
	}
	
	// Update is called once per frame
	void Update () {
		// Start runs before the first Update, so these are already filled. They are reassigned
		// every frame.
		labalA.guiText.text = a1;
		labalB.guiText.text = b1;
		labalBB.guiText.text = bb1;
		// Logs every frame. With c1 = 5, this logs 105.
		Debug.Log (c1 + 100);
	}
}
