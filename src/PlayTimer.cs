/*
 * Counts Seconds down by frame time, rolling Minutes over when seconds run out, shows whole
 * seconds in timeText, and once both reach zero shows endMessage and result and hides BnBox.
 */
using UnityEngine;

public class PlayTimer : MonoBehaviour
{
	public float Minutes = 00;

	public float Seconds = 59;
	public GUIText timeText;
	public GameObject endMessage;
	public GameObject result;
	public GameObject BnBox;
	public string SceneName;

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
		if(Seconds == 0)
		{
			endMessage.SetActive(true);
			result.SetActive(true);
			BnBox.SetActive(false);
			
		}
	}
}
