/*
 * On click, finds and destroys the object named Sound_BGM_outGame.
 */
using UnityEngine;

public class BN_Destroy_Obj : MonoBehaviour {

	void OnClick() {
		// Destroy OBJ 
		GameObject obj = GameObject.Find ("Sound_BGM_outGame").gameObject;
		Destroy (obj);
	}
}
