/*
 * Adds ten seconds to the number shown in PlayTime, capped at 60, then removes the item. For
 * example, 55 becomes 65 and is clamped to 60, and unparsable text counts as 0.
 */
using UnityEngine;

public class ItemEffect_TimeAdd : MonoBehaviour {
	GUIText GameTime;
	void OnClick()
	{
		GameTime = GameObject.Find("PlayTime").guiText;
		string StrTime = GameTime.guiText.text;
		int ForTime;
		int.TryParse(StrTime, out ForTime);
		
		int Seconds = ForTime+10;
		if(Seconds <=60)
		{
			GameTime.GetComponent<Timer>().Seconds = Seconds;
			Destroy (gameObject);
		}
		else
		{
			Seconds = 60;
			GameTime.GetComponent<Timer>().Seconds = Seconds;
			Destroy (gameObject);
		}
	}
}
