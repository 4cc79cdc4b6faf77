/*
 * Handles picking up a three-egg item. When a collider tagged Player or BigPlayer enters, it adds
 * three tail segments and plays two effects at the player's x and z at height 1. It then adds 3 to
 * the egg total, 300 to the score and 10 to the fever count, and destroys itself. It follows the
 * same steps as the apple pickup in TriggerApple_BC, without map data, apple respawn or combo
 * rewards.
 */
using UnityEngine;

public class TriggerApple_egg3 : MonoBehaviour {
	

	public GameObject tail;
	public GameObject FxObject;
	public GameObject getFx;
	
	
	 void Start () {
		
	}
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "Player") {
			GetApple();
		}	
		if (other.gameObject.tag == "BigPlayer") {
			GetApple();
		}	
		
	}
	
	void GetApple(){
		//產生尾巴
		for (int num = 0; num < 3 ; num++ ) {
			GameObject InitTail  = (GameObject)Instantiate (tail);
			int tailNum =  GameObject.FindGameObjectsWithTag("egg").Length;
			InitTail.gameObject.name = "tailClon"+ tailNum ;	
			GameObject tailLeader = GameObject.Find("tailClon"+ (tailNum - 1 ));  
			 
			 InitTail.transform.position = tailLeader.transform.position;
			
			( InitTail.GetComponent<SnakeBody> () ).enabled = true ;
			( InitTail.GetComponent<SnakeBody> () ).goLeader = tailLeader;
			tailNum+=1;
		}
		
		GameObject InitFxObject  = (GameObject)Instantiate (FxObject);
	    GameObject myPlayer = GameObject.Find("Player").gameObject;
	    float x1 = myPlayer.transform.position.x;
	    float z1 = myPlayer.transform.position.z;
		InitFxObject.transform.position = new Vector3 (x1, 1, z1);
		
		GameObject InitTrigger  = (GameObject)Instantiate (getFx);
	    GameObject myPlayer2 = GameObject.Find("Player").gameObject;
	    float x2 = myPlayer2.transform.position.x;
	    float z2 = myPlayer2.transform.position.z; 
		InitTrigger.transform.position = new Vector3 (x2, 1, z2);
		
		// As with the apple, counter text that does not parse counts as 0, so an empty egg total
		// becomes "3".
		GUIText totalEgg = GameObject.Find ("totalEgg").guiText;
		string eggtxt = totalEgg.guiText.text;      // 取得物件目前的數值
		int eggint;
		int.TryParse(eggtxt, out eggint);    // 轉型態： string->int 
		int  eggNum  = eggint + 3;               // 數值 ＋ 3 
		totalEgg.guiText.text = eggNum.ToString();     //int.text字型只能是string   //string.ToString()->string  
			
		GUIText Score_Current = GameObject.Find("GUIT_Score_Current").guiText;
		string scoretxt = Score_Current.guiText.text;      // 取得物件目前的數值
		int scoreint;
		int.TryParse(scoretxt, out scoreint);    // 轉型態： string->int 
		int score  = scoreint + 300;               // 數值 ＋ 300 
		Score_Current.guiText.text = score.ToString();     //int.text字型只能是string   //string.ToString()->string  

		GUIText FeverCount = GameObject.Find("FeverCount").guiText;
		string fevertxt = FeverCount.guiText.text;      // 取得物件目前的數值
		int feverint;
		int.TryParse(fevertxt, out feverint);    // 轉型態： string->int 
		int FeverScore  = feverint + 10 ;               // 數值 ＋ 10 
		FeverCount.guiText.text = FeverScore.ToString();     //int.text字型只能是string   //string.ToString()->string  

		Destroy(gameObject);    // 物件自行消滅
	}
}
