/*
 * Turns a fever count stored as text in a GUIText into a fill level on a UISlider, and spawns
 * timed items when the count reaches two thresholds. Each frame Update parses the text, sets the
 * slider to fever divided by maxFever, then checks the half mark and the full mark. Each branch
 * spawns a prefab under a fixed name, rewrites the text so the same branch does not fire again
 * next frame, and starts a coroutine. That coroutine finds the item by that name, waits 8 seconds,
 * flickers it, and destroys it.
 */
using UnityEngine;
using System.Collections;

public class Fever_Slider : MonoBehaviour {
	public GUIText FeverText;
	public GameObject FeverTitle;
	public GameObject FeverTitleN;
	public GameObject FeverItem;
	public GameObject TimeItem;
	UISlider slider;

	/// <summary>
	/// Used as the slider divisor and to set both thresholds: with 100, the time item comes at
	/// exactly 50 and the gold item at 100 or more.
	/// </summary>
	public float maxFever=100;


	// Use this for initialization
	void Start () {
		// Fetched once here, because Update writes to the slider every frame.
		slider = GetComponent<UISlider>();
		}
	
	// Update is called once per frame
	void Update () {

		string feverGet = FeverText.guiText.text;
		float fever;
		// If the text does not parse, fever is 0, so the slider empties and nothing spawns.
		float.TryParse(feverGet, out fever);
		// For example, a text of "75" gives 75/100 = 0.75.
		float value = fever/maxFever;
		slider.sliderValue=value;
		// This is an exact float comparison, so it fires only when the parsed value equals half
		// precisely; with a maxFever of 101 the text would have to read "50.5".
		if(fever==maxFever/2){
			GameObject nFeverItem;
			nFeverItem = Instantiate(TimeItem) as GameObject;
			nFeverItem.gameObject.name = "Item_Time_map";
			nFeverItem.transform.position = new Vector3( 0, 0, 11);
			// Writing half plus one (51 for a max of 100) moves the count off the exact half mark,
			// so the next frame does not spawn a second time item.
			float halfPlusOne = maxFever/2 +1;
			FeverText.guiText.text = halfPlusOne.ToString();
			StartCoroutine(TimeItemBlink());
		}
		// Using >= means a count that jumps past the maximum still triggers.
		if(fever>=maxFever){
			FeverTitle.SetActive(true);
			FeverTitleN.SetActive(false);
			GameObject ngFeverItem;
			ngFeverItem = Instantiate(FeverItem) as GameObject;
			ngFeverItem.gameObject.name = "Item_Gold_map";
			
			ngFeverItem.transform.position = new Vector3( 0, 0, 11);
			// Resetting to "0" stops this branch from firing again, and the slider reads empty
			// from the next frame.
			FeverText.guiText.text = "0";

			StartCoroutine(GoldItemBlink());
		}

	}

	/// <summary>
	/// Looks up the gold item by name before waiting. It then shows it for 8 seconds and toggles
	/// its y between -3 and 0 fifteen times at 0.1 s intervals, which takes about 1.4 s. It then
	/// swaps the titles back and destroys the item.
	/// </summary>
	private IEnumerator GoldItemBlink() {
		GameObject  FeverItemC = GameObject.Find("Item_Gold_map");

		yield return new WaitForSeconds(8);
		FeverItemC.transform.position = new Vector3( 0, -3, 11);
		yield return new WaitForSeconds(0.1f);
		FeverItemC.transform.position = new Vector3( 0, 0, 11);
		yield return new WaitForSeconds(0.1f);
		FeverItemC.transform.position = new Vector3( 0, -3, 11);
		yield return new WaitForSeconds(0.1f);
		FeverItemC.transform.position = new Vector3( 0, 0, 11);
		yield return new WaitForSeconds(0.1f);
		FeverItemC.transform.position = new Vector3( 0, -3, 11);
		yield return new WaitForSeconds(0.1f);
		FeverItemC.transform.position = new Vector3( 0, 0, 11);
		yield return new WaitForSeconds(0.1f);
		FeverItemC.transform.position = new Vector3( 0, -3, 11);
		yield return new WaitForSeconds(0.1f);
		FeverItemC.transform.position = new Vector3( 0, 0, 11);
		yield return new WaitForSeconds(0.1f);
		FeverItemC.transform.position = new Vector3( 0, -3, 11);
		yield return new WaitForSeconds(0.1f);
		FeverItemC.transform.position = new Vector3( 0, 0, 11);
		yield return new WaitForSeconds(0.1f);
		FeverItemC.transform.position = new Vector3( 0, -3, 11);
		yield return new WaitForSeconds(0.1f);
		FeverItemC.transform.position = new Vector3( 0, 0, 11);
		yield return new WaitForSeconds(0.1f);
		FeverItemC.transform.position = new Vector3( 0, -3, 11);
		yield return new WaitForSeconds(0.1f);
		FeverItemC.transform.position = new Vector3( 0, 0, 11);
		yield return new WaitForSeconds(0.1f);
		FeverItemC.transform.position = new Vector3( 0, -3, 11);
		FeverTitle.SetActive(false);
		FeverTitleN.SetActive(true);
		Destroy(FeverItemC);
	}
	/// <summary>
	/// Same timing as GoldItemBlink, but at the end it only hides FeverTitle and leaves FeverTitleN
	/// as it is.
	/// </summary>
	private IEnumerator TimeItemBlink() {
		GameObject  FeverItemC = GameObject.Find("Item_Time_map");

		yield return new WaitForSeconds(8);
		FeverItemC.transform.position = new Vector3( 0, -3, 11);
		yield return new WaitForSeconds(0.1f);
		FeverItemC.transform.position = new Vector3( 0, 0, 11);
		yield return new WaitForSeconds(0.1f);
		FeverItemC.transform.position = new Vector3( 0, -3, 11);
		yield return new WaitForSeconds(0.1f);
		FeverItemC.transform.position = new Vector3( 0, 0, 11);
		yield return new WaitForSeconds(0.1f);
		FeverItemC.transform.position = new Vector3( 0, -3, 11);
		yield return new WaitForSeconds(0.1f);
		FeverItemC.transform.position = new Vector3( 0, 0, 11);
		yield return new WaitForSeconds(0.1f);
		FeverItemC.transform.position = new Vector3( 0, -3, 11);
		yield return new WaitForSeconds(0.1f);
		FeverItemC.transform.position = new Vector3( 0, 0, 11);
		yield return new WaitForSeconds(0.1f);
		FeverItemC.transform.position = new Vector3( 0, -3, 11);
		yield return new WaitForSeconds(0.1f);
		FeverItemC.transform.position = new Vector3( 0, 0, 11);
		yield return new WaitForSeconds(0.1f);
		FeverItemC.transform.position = new Vector3( 0, -3, 11);
		yield return new WaitForSeconds(0.1f);
		FeverItemC.transform.position = new Vector3( 0, 0, 11);
		yield return new WaitForSeconds(0.1f);
		FeverItemC.transform.position = new Vector3( 0, -3, 11);
		yield return new WaitForSeconds(0.1f);
		FeverItemC.transform.position = new Vector3( 0, 0, 11);
		yield return new WaitForSeconds(0.1f);
		FeverItemC.transform.position = new Vector3( 0, -3, 11);
		FeverTitle.SetActive(false);

		Destroy(FeverItemC);
	}
}
