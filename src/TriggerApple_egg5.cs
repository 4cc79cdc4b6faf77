using UnityEngine;

/// <summary>
/// Pickup worth 5 segments, 5 eggs, 500 score and 10 fever, used once and then destroyed.
/// </summary>
public class TriggerApple_egg5 : MonoBehaviour {
	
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
		for(int i=0;i<5;i++)
		{
			GameObject clone = Instantiate(tail) as GameObject;
			// Counted after Instantiate: with 3 egg-tagged objects the clone becomes tailClon3 and
			// follows tailClon2, so each pass chains onto the last.
			int cloneAll = GameObject.FindGameObjectsWithTag("egg").Length;
			clone.gameObject.name = "tailClon"+cloneAll;
			// Find returns null when no active object has this name, and the next line then
			// throws.
			GameObject Leader = GameObject.Find("tailClon"+(cloneAll-1));
			clone.transform.position = Leader.transform.position;
			clone.GetComponent<SnakeBody>().enabled = true;
			clone.GetComponent<SnakeBody>().goLeader = Leader;
			cloneAll++;
		}
		
		GameObject FxClone = Instantiate(FxObject) as GameObject;
		GameObject fxPlayer = GameObject.Find("Player").gameObject;
		float xxx = fxPlayer.transform.position.x;
		float zzz = fxPlayer.transform.position.z;
		// Height is fixed at 1, at the spot of the object named Player, also for BigPlayer
		// pickups.
		FxClone.transform.position = new Vector3(xxx,1,zzz);
		
		GameObject getClone = Instantiate(getFx) as GameObject;
		GameObject getPlayer = GameObject.Find("Player").gameObject;
		float xx = getPlayer.transform.position.x;
		float zz = getPlayer.transform.position.z;
		getClone.transform.position = new Vector3(xx,1,zz);
		
		//Count Value
		GUIText myCount = GameObject.Find ("totalEgg").guiText;
		string lastCount22 = myCount.guiText.text;
		int numAdd22;
		// Unreadable text parses as 0, so "12" becomes "17".
		int.TryParse (lastCount22, out numAdd22);
		int numStart22 = numAdd22+5;
		myCount.guiText.text = numStart22.ToString();
		
		//Count Score/item5
		GUIText myCount2 = GameObject.Find ("GUIT_Score_Current").guiText;
		string lastCount23 = myCount2.guiText.text;
		int numAdd23;
		int.TryParse (lastCount23, out numAdd23);
		int numStart23 = numAdd23+500;
		myCount2.guiText.text = numStart23.ToString();
		
		//Count FeverTime
		GUIText myCount3 = GameObject.Find ("FeverCount").guiText;
		string lastCount3 = myCount3.guiText.text;
		int numAdd3;
		int.TryParse (lastCount3, out numAdd3);
		int numStart3 = numAdd3+10;
		myCount3.guiText.text = numStart3.ToString();
		
		Destroy(this.gameObject);
		
	}
}
