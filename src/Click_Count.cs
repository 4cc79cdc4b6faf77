using UnityEngine;

public class Click_Count : MonoBehaviour {

	GUIText ScoreCurrent;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Each click on this object adds 100 to the current score. Text that does not parse counts as
	/// 0.
	/// </summary>
	void OnMouseDown() {
		ScoreCurrent = GameObject.Find ("GUIT_Score_Current").guiText;
		
		int ScoreCurrent_INT;
		
		int.TryParse (ScoreCurrent.text, out ScoreCurrent_INT);
		
		ScoreCurrent_INT += 100;
		
		ScoreCurrent.guiText.text = "" + ScoreCurrent_INT;
	}
}
