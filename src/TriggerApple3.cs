/*
 * Larger pickup: a Player or BigPlayer touch adds ten tails, plays an effect at player, hides
 * apple and shows nextApple, then adds 3 eggs, 300 points and 10 fever to the assigned GUITexts.
 */
using UnityEngine;

public class TriggerApple3 : MonoBehaviour
{
	public GameObject player;
	public GameObject apple; 
	public GameObject tail;
	public GUIText totalEgg;
	public GUIText Score;
	public GUIText Fever;
	public GameObject nextApple; 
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
		for(int i = 0; i< 10; i++)
		{
			//number 값 설정
			GameObject tailTemp = Instantiate(tail) as GameObject;
			// Uses the same name-based chaining: each new tail is named from the egg-tagged count
			// and follows the clone numbered one lower.
			int numberCount = GameObject.FindGameObjectsWithTag("egg").Length;
			tailTemp.gameObject.name = "tailClon" + numberCount;
			GameObject tailLeaderTemp = GameObject.Find("tailClon" + (numberCount-1));
			
			
			tailTemp.transform.position = tailLeaderTemp.transform.position;
			tailTemp.GetComponent<SnakeBody>().enabled = true;
			tailTemp.GetComponent<SnakeBody>().goLeader = tailLeaderTemp;
			numberCount++;
		}

		//item get FX
		GameObject fxContainer2;
		fxContainer2 = Instantiate(FxObject) as GameObject;
		float x = player.transform.position.x;
		float z = player.transform.position.z;
		fxContainer2.transform.position = new Vector3(x,1,z);
		//item get FX
		apple.SetActive(false);
		// Nothing is destroyed here; the pickup moves on by hiding apple and showing nextApple.
		nextApple.SetActive(true);
		//point up
		
		
		
		
		//총 사과 값
		string eggCounttxt = totalEgg.guiText.text; 
		// Text that fails to parse counts as 0, so unreadable score text becomes 300 after this
		// pickup.
		int Total;
		int.TryParse(eggCounttxt , out Total);
		int sum = Total+3;
		totalEgg.guiText.text = sum.ToString();
		
		//총 스코아 값
		string scoretxt = Score.guiText.text; 
		int score;
		int.TryParse(scoretxt , out score);
		int newScore = score+300;
		Score.guiText.text = newScore.ToString();
		//총 피버 값
		string fevertxt = Fever.guiText.text; 
		int fever;
		int.TryParse(fevertxt , out fever);
		int newFever = fever+10;
		Fever.guiText.text = newFever.ToString();
		
		
	}
}
