using UnityEngine;

public class Time_Slider : MonoBehaviour
{
	public GUIText timeText;
	UISlider slider;
	public float maxTime = 60f;
	// Use this for initialization

	void Start () 
	{
		slider = GetComponent<UISlider>();
	}

	// Update is called once per frame
	void Update () 
	{ 
		string timeGet = timeText.guiText.text; 
		float time;
		float.TryParse(timeGet , out time);
		// Uses the rounded text, so 30 of 60 gives 0.5 and the slider moves in whole-second steps.
		float value = time / maxTime;//6.1  / 60.0
		
		slider.sliderValue = value;	
	}
}
