using UnityEngine;

/// <summary>
/// While enabled, moves the player along -x at speed units a second. The item effects set speed
/// to 4 and back to the normal 2.5.
/// </summary>
public class Move_left : MonoBehaviour {

	public float speed = 2.5f;

	// Update is called once per frame
	void Update () {
		float step = speed * Time.deltaTime;
		transform.position = transform.position + new Vector3 (-step, 0, 0);
	}
}
