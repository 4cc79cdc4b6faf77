/*
 * Runs a short countdown, 3 seconds by default, with the same roll-over as the play timers, then
 * enables Move_down on delayObj1, activates delayObj2 and controller, and destroys its own object.
 */
using UnityEngine;

public class Start_Delay : MonoBehaviour
{
	public float Minutes = 00;
	public float Seconds = 3;
	public GameObject delayObj1;
	public GameObject delayObj2;
	public GameObject controller;




	void Start()
	{
		Time.timeScale = 0.0f;  
		print("time 0");
		Time.timeScale = 1.0f;  
		print ("time 1");
	}



	void Update()
	{

		if(Seconds <= 0)
		{
			Seconds = 59;
			if(Minutes >= 1)
			{
				Minutes--;
			}
			else
			{
				Minutes = 0;
				Seconds = 0;
			}
		}
		else
		{
			Seconds -= Time.deltaTime;
		}


		if(Seconds == 0)
		{
			delayObj1.GetComponent<Move_down>().enabled = true;
			delayObj2.SetActive(true);
			controller.SetActive(true);
			Destroy(gameObject);
		}

	}
}
