/*
 * Runs a timed pass-through item. A click spawns the FxBomb effect at 0,0,11 and starts a
 * coroutine that lowers the object named triggerBlock and moves Map_stage_01_a. It holds them
 * there for five seconds, then jitters the map as a warning before putting the block back at the
 * origin. Both scene objects are looked up by name when the coroutine starts, so they must exist
 * then or the first position write fails.
 */
using UnityEngine;
using System.Collections;

public class ItemEffect_PassBlock : MonoBehaviour {
	public GameObject FxBomb;
	
	void OnClick() {
		GameObject fx1 = Instantiate(FxBomb) as GameObject;
		fx1.gameObject.name = "Item_Gold_map";
		fx1.transform.position = new Vector3(0,0,11);
		StartCoroutine(PassBlockEffect ());
	}
	
	/// <summary>
	/// The item is moved to 1000,1000,1000 instead of being destroyed, so this coroutine keeps
	/// running until the Destroy at its end.
	/// </summary>
	IEnumerator PassBlockEffect() {
		GameObject MapBlock = GameObject.Find("triggerBlock");
		MapBlock.transform.position = new Vector3(0,-2f,0);
		GameObject MapA = GameObject.Find("Map_stage_01_a");
		MapA.transform.position = new Vector3(0,-1.7f,10.45f);
		gameObject.transform.position = new Vector3 (1000,1000,1000);
		yield return new WaitForSeconds(5);
		// After the hold, the map alternates between y -1.9 and -1.7 while the block stays at y
		// -1.3. There are 3 steps of 0.2 and 11 of 0.1, about 1.7 seconds, so the effect lasts
		// about 6.7 seconds.
		MapA.transform.position = new Vector3(0,-1.9f,10.45f);
		MapBlock.transform.position = new Vector3(0,-1.3f,0);
		yield return new WaitForSeconds(0.2f);
		MapA.transform.position = new Vector3(0,-1.7f,10.45f);
		MapBlock.transform.position = new Vector3(0,-1.3f,0);
		yield return new WaitForSeconds(0.2f);
		MapA.transform.position = new Vector3(0,-1.9f,10.45f);
		MapBlock.transform.position = new Vector3(0,-1.3f,0);
		yield return new WaitForSeconds(0.2f);
		MapA.transform.position = new Vector3(0,-1.7f,10.45f);
		MapBlock.transform.position = new Vector3(0,-1.3f,0);
		yield return new WaitForSeconds(0.1f);
		MapA.transform.position = new Vector3(0,-1.9f,10.45f);
		MapBlock.transform.position = new Vector3(0,-1.3f,0);
		yield return new WaitForSeconds(0.1f);
		MapA.transform.position = new Vector3(0,-1.7f,10.45f);
		MapBlock.transform.position = new Vector3(0,-1.3f,0);
		yield return new WaitForSeconds(0.1f);
		MapA.transform.position = new Vector3(0,-1.9f,10.45f);
		MapBlock.transform.position = new Vector3(0,-1.3f,0);
		yield return new WaitForSeconds(0.1f);
		MapA.transform.position = new Vector3(0,-1.7f,10.45f);
		MapBlock.transform.position = new Vector3(0,-1.3f,0);
		yield return new WaitForSeconds(0.1f);
		MapA.transform.position = new Vector3(0,-1.9f,10.45f);
		MapBlock.transform.position = new Vector3(0,-1.3f,0);
		yield return new WaitForSeconds(0.1f);
		MapA.transform.position = new Vector3(0,-1.7f,10.45f);
		MapBlock.transform.position = new Vector3(0,-1.3f,0);
		yield return new WaitForSeconds(0.1f);
		MapA.transform.position = new Vector3(0,-1.9f,10.45f);
		MapBlock.transform.position = new Vector3(0,-1.3f,0);
		yield return new WaitForSeconds(0.1f);
		MapA.transform.position = new Vector3(0,-1.7f,10.45f);
		MapBlock.transform.position = new Vector3(0,-1.3f,0);
		yield return new WaitForSeconds(0.1f);
		MapA.transform.position = new Vector3(0,-1.9f,10.45f);
		MapBlock.transform.position = new Vector3(0,-1.3f,0);
		yield return new WaitForSeconds(0.1f);
		MapA.transform.position = new Vector3(0,-1.7f,10.45f);
		MapBlock.transform.position = new Vector3(0,-1.3f,0);
		yield return new WaitForSeconds(0.1f);
		MapA.transform.position = new Vector3(0,-1.9f,10.45f);
		// The map is left at y -1.9 and the block is returned to 0,0,0.
		MapBlock.transform.position = new Vector3(0,0,0);
		Destroy (gameObject);
	}
}
