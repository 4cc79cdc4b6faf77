/*
 * When a Player or BigPlayer collider touches it, grows the snake by three tails, plays an effect
 * at the player, raises the egg, score, fever and apple counters held in GUITexts found by name,
 * spawns a fresh apple and removes itself.
 */
using UnityEngine;

public class TriggerApple : MonoBehaviour
{
	public GameObject Apple;
	public GameObject tail;
	public GameObject FxObject;


	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag =="Player")
		{
			GetApple();
		
		}
		if(other.gameObject.tag =="BigPlayer")
		{
			GetApple();
			
		}
	}
	void GetApple()
	{
		for(int i = 0; i< 3; i++)
		{
			//number 값 설정
			GameObject tailTemp = Instantiate(tail) as GameObject;
			// Tails are chained by name: with 4 egg-tagged objects found, the clone becomes
			// tailClon4 and follows tailClon3, so the numbering depends on that count.
			int numberCount = GameObject.FindGameObjectsWithTag("egg").Length;
			tailTemp.gameObject.name = "tailClon" + numberCount;
			GameObject tailLeaderTemp = GameObject.Find("tailClon" + (numberCount-1));
			
			
			tailTemp.transform.position = tailLeaderTemp.transform.position;
			tailTemp.GetComponent<SnakeBody>().enabled = true;
			tailTemp.GetComponent<SnakeBody>().goLeader = tailLeaderTemp;
			numberCount++;
		}


			
		GameObject fxContainer2;
		fxContainer2 = Instantiate(FxObject) as GameObject;
		GameObject player_position = GameObject.Find("Player").gameObject;
		float x = player_position.transform.position.x;
		float z = player_position.transform.position.z;
		fxContainer2.transform.position = new Vector3(x,1,z);
		// Each counter is parsed from its text, where a failed parse gives 0, then raised and
		// written back: eggs +1, score +100, fever +10, apples +1.
		GUIText eggCount = GameObject.Find ("totalEgg").guiText;
		
		//총 사과 값
		string eggCounttxt = eggCount.guiText.text; 
		int totalEgg;
		int.TryParse(eggCounttxt , out totalEgg);
		int sum = totalEgg+1;
		eggCount.guiText.text = sum.ToString();
		
		
		
		
		GUIText scoreCount = GameObject.Find ("GUIT_Score_Current").guiText;
		string scoretxt = scoreCount.guiText.text; 
		int score;
		int.TryParse(scoretxt , out score);
		int sum2 = score+100;
		scoreCount.guiText.text = sum2.ToString();
		
		GUIText leftFever = GameObject.Find ("FeverCount").guiText;
		string fevertxt = leftFever.guiText.text; 
		int fever;
		int.TryParse(fevertxt , out fever);
		int total2 = fever+10;
		leftFever.guiText.text = total2.ToString();
		
		
		
		GUIText UserOwnApple = GameObject.Find ("AppleNumber_A").guiText;
		string UserAp= UserOwnApple.guiText.text; 
		int UApple;
		int.TryParse(UserAp , out UApple);//어플먹으면 사과1개가 추가가 된다
		int totalApple = UApple+1;
		UserOwnApple.guiText.text = totalApple.ToString();
		
		GameObject appleTemp = Instantiate(Apple) as GameObject;
		// Parenting comes first, so the quarter scale is local to Map_Item, while the position set
		// afterwards is a fixed world point.
		appleTemp.transform.parent = GameObject.Find("Map_Item").transform;
		appleTemp.transform.localScale = new Vector3 (0.25f, 0.25f, 0.25f);
		appleTemp.transform.position = new Vector3(3, -0.35f, 12);

		
		
		Destroy(gameObject);
		
		
	}
}
