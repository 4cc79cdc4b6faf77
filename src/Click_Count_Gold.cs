using UnityEngine;

public class Click_Count_Gold : MonoBehaviour {

	GUIText GoldTotal;
	GUIText GoldCurrent;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Each click adds 100 to the current gold. GoldTotal is looked up but never changed.
	/// </summary>
	void OnMouseDown() {
		GoldTotal = GameObject.Find ("GUIT_Gold_Total").guiText;
		GoldCurrent = GameObject.Find ("GUIT_Gold_Current").guiText;
		
		int GoldCurrent_INT;
		
		int.TryParse (GoldCurrent.text, out GoldCurrent_INT);
		
		GoldCurrent_INT += 100;
		
		GoldCurrent.guiText.text = "" + GoldCurrent_INT;
	}
}
