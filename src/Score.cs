/*
 * If the time text reads above 1 at Awake, then every three seconds, starting at once, it adds 100
 * per egg shown in eggCount to the parsed score and animates ScoreText from the old score to the
 * new total.
 */
using UnityEngine;
using System.Collections;

public class Score : MonoBehaviour
{
	public GUIText eggCount;
	public GUIText ScoreText;
	public GUIText TimeText;
	int score = 0;
	int total = 0;

	void ScoreCount()
	{
		string scoretxt = ScoreText.guiText.text;
		int.TryParse(scoretxt, out score);
		//      multiple egg 100

		string eggCounttxt = eggCount.guiText.text; 
		int eggNum;
		int.TryParse(eggCounttxt , out eggNum);
		int sum = eggNum*100;
		total = sum + score;

		StartCoroutine(ScoreAni(50, score, total, ScoreText));
	}
	void Awake()
	{
		string timeUp = TimeText.text;
		int time;
		int.TryParse(timeUp , out time);
		if(time > 1)
		{
			InvokeRepeating("ScoreCount", 0f, 3f);
		}
		else
		{
			
		}
	}
	/// <summary>
	/// Runs Max/step+1 minus Min/step times; for example, 200 to 500 in steps of 50 runs 11-4 = 7
	/// passes, each showing the rising Min and then Max after a zero wait.
	/// </summary>
	IEnumerator ScoreAni(int step, int Min, int Max, GUIText targetText)
	{
		int Min1 = Min / step;
		int Max1 = Max / step + 1;
		for(int i= Min1; i<Max1;i++){
			
			string number = Min.ToString("f0");
			targetText.guiText.text = number;
			Min+=step;
			yield return new WaitForSeconds(0);
			targetText.guiText.text = Max.ToString();
		}
	}
}
