using UnityEngine;

/// <summary>
/// A debug helper that logs the world point under each Fire1 press, for reading off coordinates. It
/// has no effect on gameplay.
/// </summary>
public class Mouse_Click_Position : MonoBehaviour {
	// 이것은 X,Y,Z 값을 편리하게 찾기 위한 클레스 이다
	
	// Update is called once per frame
	void Update () {
		if(Input.GetButtonDown("Fire1")){
			Vector3 screenCoords = Camera.mainCamera.ScreenToWorldPoint(Input.mousePosition);
			Debug.Log(screenCoords);
		}
	}
	
	// Use for GUI Touch
	void OnMouseEnter() {
	}
}
