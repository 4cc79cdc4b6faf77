/*
 * Game countdown whose Seconds a time pickup sets to the shown value plus five; it shows warningFx
 * in the last ten seconds, and at zero removes the player, tail, wall, popup and the objects found
 * with the egg or apples tag, shows endMessage, and shows result three seconds later.
 */
using UnityEngine;
using System.Collections;

public class Timer : MonoBehaviour
{
	public float Minutes = 00;
	public float Seconds = 59;
	public GUIText timeText;
	public GameObject player;
	public GameObject FirstTail;
	public GameObject endMessage;
	public GameObject result;

	public GameObject warningFx;

	public GameObject WallBlock;
	public GameObject backkeyPopup;



	void Start()
	{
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
		timeText.guiText.text = Seconds.ToString("f0");
		// A negative Seconds is clamped to 0 on the next frame when no minutes remain, so this
		// block sees exactly 0 and then runs again on every later frame.
		if(Seconds == 0)
		{
			Destroy(player);
			Destroy(FirstTail);
			Destroy(WallBlock);
			Destroy(backkeyPopup);
			warningFx.SetActive(false);
			GameObject[] eggobj;
			eggobj =GameObject.FindGameObjectsWithTag("egg");
			foreach(GameObject getObject in eggobj)
				Destroy(getObject);
			GameObject[] appleobj;
			appleobj =GameObject.FindGameObjectsWithTag("apples");
			foreach(GameObject getObject in appleobj)
				Destroy(getObject);
			endMessage.SetActive(true);
			StartCoroutine( ScoreSave() );

			
		}
		if(Seconds <= 10 & Seconds >0)
		{
			warningFx.SetActive(true);
		}
		if(Seconds > 10)
		{
			warningFx.SetActive(false);
		}

	}
	IEnumerator ScoreSave()
	{
		yield return new WaitForSeconds(3);
		result.SetActive(true);
		Debug.Log("Score Saved");
	}
}
