/*
 * When clicked, sets the time scale back to 1 and shows HideObj.
 */
using UnityEngine;

public class GamePause : MonoBehaviour {
	public GameObject HideObj;
	void OnClick(){
		Time.timeScale=1;
		HideObj.SetActive(true);
	}
}
