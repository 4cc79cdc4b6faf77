/*
 * When something enters the trigger, this adds 10 to the gold count held as text. It then spawns
 * one effect at the object named "collider" and another at the object named "Player", both at
 * height 1, and deactivates target.
 */
using UnityEngine;

public class GoldGet : MonoBehaviour {
	public GameObject target;
	public GameObject FxObj;
	public GameObject getFx;
	// Use this for initialization
	void Start () {
		
	}

	void OnTriggerEnter(Collider other){
		GameObject collSet = GameObject.Find("collider");
		GUIText currgold;
		currgold  = GameObject.Find ("GUIT_Gold_Current").guiText;

		
		string goldText = currgold.guiText.text;
		int goldcurr;
		// If the text does not parse, the count is 0, so unreadable text becomes "10".
		int.TryParse(goldText, out goldcurr);
		int newGold = goldcurr + 10;
		currgold.guiText.text = newGold.ToString ();
		
		GameObject gFxObj;

		gFxObj = Instantiate(FxObj) as GameObject;

		float cx = collSet.transform.position.x;
		float cz = collSet.transform.position.z;
		gFxObj.transform.position = new Vector3(cx, 1.0f, cz );

		GameObject ggetFx;
		ggetFx = Instantiate(getFx) as GameObject;
		GameObject player = GameObject.Find("Player").gameObject;
		
		float px = player.transform.position.x;
		float pz = player.transform.position.z;
		ggetFx.transform.position = new Vector3(px, 1.0f, pz );
		
		target.SetActive(false);
		
	}

}
