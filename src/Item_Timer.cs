/*
 * Counts a float down each frame, taking a minute when it reaches zero, and writes it, rounded, to
 * the UILabel on the object named UiLabel.
 */
using UnityEngine;

public class Item_Timer : MonoBehaviour {
	
	public float Minutes;
	public float Seconds = 10;
	public string UiLabel;	
		
	void Update () {
		if (Seconds <= 0) {
			Seconds = 59;
			if (Minutes >= 1) {
				Minutes -= 1;
			} else {
				Minutes = 0;
				Seconds = 0;
		    }
		} else {
			Seconds -= Time.deltaTime;
		}
		UILabel Label = GameObject.Find(UiLabel).GetComponent<UILabel>();
		Label.text =Seconds.ToString("f0");
		// Only the out-of-minutes branch sets exactly 0.
		if(Seconds == 0)
		{
			Destroy (gameObject);
		}
	}
}
