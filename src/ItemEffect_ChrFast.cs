/*
 * When clicked, sets the speed of Player's Move_up, Move_down, Move_left and Move_right to 4.0 and
 * hides this item far away. After 8 seconds it sets all four to 2.5 and destroys the item.
 */
using UnityEngine;
using System.Collections;

public class ItemEffect_ChrFast : MonoBehaviour {
	float fastSpeed=4.0f;
	/// <summary>
	/// This value is restored after the boost whatever the speeds were before, so a speed set
	/// elsewhere is overwritten when the 8 seconds end.
	/// </summary>
	float normalSpeed=2.5f;
	void OnClick(){
		StartCoroutine(ChrFastEffect());
	}
	private IEnumerator ChrFastEffect() {
		GameObject MoveUp;
		MoveUp = GameObject.Find ("Player");
		MoveUp.GetComponent<Move_up> ().speed = fastSpeed;
		GameObject MoveDown;
		MoveDown = GameObject.Find ("Player");
		MoveDown.GetComponent<Move_down> ().speed = fastSpeed;
		GameObject MoveLeft;
		MoveLeft = GameObject.Find ("Player");
		MoveLeft.GetComponent<Move_left> ().speed = fastSpeed;
		GameObject MoveRight;
		MoveRight = GameObject.Find ("Player");
		MoveRight.GetComponent<Move_right> ().speed = fastSpeed;
		gameObject.transform.position = new Vector3(1000, 1000, 1000);

		yield return new WaitForSeconds(8);
		// Player is looked up again after the wait instead of reusing the earlier references.
		MoveUp = GameObject.Find ("Player");
		MoveUp.GetComponent<Move_up> ().speed = normalSpeed;
		MoveDown = GameObject.Find ("Player");
		MoveDown.GetComponent<Move_down> ().speed = normalSpeed;
		MoveLeft = GameObject.Find ("Player");
		MoveLeft.GetComponent<Move_left> ().speed = normalSpeed;
		MoveRight = GameObject.Find ("Player");
		MoveRight.GetComponent<Move_right> ().speed = normalSpeed;
		Destroy(gameObject);
	}
}
