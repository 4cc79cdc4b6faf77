using UnityEngine;

public class TimeGet : MonoBehaviour
{
	public GameObject collider;
	public GameObject target;
	public GUIText timeText;
	public GameObject FxObj;
	
	void OnTriggerEnter(Collider other)
	{
		// Only the player's colliders, small or big, pick the time up; target is this item.
		if(other.gameObject.tag != "Player" && other.gameObject.tag != "BigPlayer")
		{
			return;
		}
		string TimeGettxt = timeText.guiText.text;
		int time;
		int.TryParse(TimeGettxt , out time);
		// Adds 5 to the whole seconds shown, dropping any fraction: text "12" sets the timer to
		// 17.
		int sum = time + 5;
		timeText.GetComponent<Timer>().Seconds = sum;
		GameObject fxContainer1;
		fxContainer1 = Instantiate(FxObj) as GameObject;
		float x = collider.transform.position.x;
		float z = collider.transform.position.z;
		fxContainer1.transform.position = new Vector3(x,1,z);
		target.SetActive(false);
		
	}
}
