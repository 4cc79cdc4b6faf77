/*
 * Handles the nine-segment pickup. On contact with "Player" or "BigPlayer", it appends nine
 * SnakeBody followers, each linked by name to the segment before it. It places two effects under
 * the player and adds to the egg, score and fever GUIText counters by parsing their text, adding,
 * and writing it back. The pickup then destroys itself so it fires only once.
 */
using UnityEngine;

public class TriggerApple_egg9 : MonoBehaviour {
	
	public GameObject tail;
	public GameObject FxObject;
	public GameObject getFx;
	
	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter(Collider other){
		if(other.gameObject.tag == "Player")
			GetApple();
		
		if(other.gameObject.tag == "BigPlayer")
			GetApple();
	}
	
	void GetApple(){
		//create
		for(int i=0;i<9;i++)
		{
			GameObject clone = Instantiate(tail) as GameObject;
			// The name index comes from the live "egg" count, so segments are numbered in creation
			// order; for example, a count of 7 gives "tailClon7" behind "tailClon6".
			int cloneAll = GameObject.FindGameObjectsWithTag("egg").Length;
			clone.gameObject.name = "tailClon"+cloneAll;
			GameObject Leader = GameObject.Find("tailClon"+(cloneAll-1));
			clone.transform.position = Leader.transform.position;
			clone.GetComponent<SnakeBody>().enabled = true;
			clone.GetComponent<SnakeBody>().goLeader = Leader;
			cloneAll++;
		}
		
		//FxObject Clone
		GameObject FxClone = Instantiate(FxObject) as GameObject;
		GameObject fxPlayer = GameObject.Find("Player").gameObject;
		float x1 = fxPlayer.transform.position.x;
		float z1 = fxPlayer.transform.position.z;
		// Only x and z are copied from the player, and the height is fixed at 1, so the effect
		// sits at the same level wherever the player is.
		FxClone.transform.position = new Vector3(x1,1,z1);
		
		GameObject getClone = Instantiate(getFx) as GameObject;
		GameObject getPlayer = GameObject.Find("Player").gameObject;
		float x2 = getPlayer.transform.position.x;
		float z2 = getPlayer.transform.position.z;
		getClone.transform.position = new Vector3(x2,1,z2);
		
		//Count Value
		GUIText totalEgg = GameObject.Find ("totalEgg").guiText;
		string eggtxt = totalEgg.guiText.text;
		int eggint;
		int.TryParse (eggtxt, out eggint);
		// A label that cannot be parsed counts as 0, so "30" becomes "39" and text that is not a
		// number becomes "9".
		int eggNum = eggint+9;
		totalEgg.guiText.text = eggNum.ToString();
		
		//Count Score/item9
		GUIText Score_Current = GameObject.Find ("GUIT_Score_Current").guiText;
		string scoretxt = Score_Current.guiText.text;
		int scoreint;
		int.TryParse (scoretxt, out scoreint);
		// The score adds 900, which is 100 per segment, matching the other pickup sizes.
		int score = scoreint+900;
		Score_Current.guiText.text = score.ToString();
		
		//Count FeverTime
		GUIText FeverCount = GameObject.Find ("FeverCount").guiText;
		string fevertxt = FeverCount.guiText.text;
		int feverint;
		int.TryParse (fevertxt, out feverint);
		int FeverScore = feverint+10;
		FeverCount.guiText.text = FeverScore.ToString();
		
		Destroy(this.gameObject);
		
	}
}
