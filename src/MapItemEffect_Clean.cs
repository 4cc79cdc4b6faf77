/*
 * Runs the map-shift pickup: touching it with an object tagged Player or BigPlayer spawns two
 * effect prefabs at the player's position and starts a timed coroutine. The coroutine lowers
 * triggerBlock and Map_stage_01_a, moves the pickup to (1000,1000,1000), waits 5 seconds, then
 * shakes the map between two heights. Finally it sets both objects to their end positions and
 * destroys the pickup. The destroy comes last because destroying the object stops its running
 * coroutine.
 */
using UnityEngine;
using System.Collections;

public class MapItemEffect_Clean : MonoBehaviour {
	
	private GUIText GameTime;
	public GameObject ItemFx;
	public GameObject getFx;

	void OnTriggerEnter(Collider other)
	{
		// Both tags lead to Clean(); a second touch cannot happen after the first because the
		// pickup is moved away in CleanEffect.
		if(other.gameObject.tag =="Player"){
			Clean();
			
		}
		
		if(other.gameObject.tag =="BigPlayer"){
			Clean();
		}
	}

	/// <summary>
	/// Both prefabs are placed at the player's x and z at height 1. Player is looked up twice
	/// within the same frame, so both lookups give the same position.
	/// </summary>
	void Clean()
	{
			GameObject itemfx = Instantiate(ItemFx) as GameObject;
		
		GameObject player = GameObject.Find("Player").gameObject;
		float player_PosX = player.transform.position.x;
		float player_PosZ = player.transform.position.z;		
		
		itemfx.transform.position = new Vector3(player_PosX,1f,player_PosZ);		
		
			GameObject getsfx = Instantiate(getFx) as GameObject;
		

		
		GameObject player1 = GameObject.Find("Player").gameObject;
		float player1_PosX = player1.transform.position.x;
		float player1_PosZ = player1.transform.position.z;		
		
		getsfx.transform.position = new Vector3(player1_PosX,1f,player1_PosZ);
		
		StartCoroutine(CleanEffect());
	}
	
	/// <summary>
	/// Timing: a 5 s hold, three 0.2 s steps, then thirteen 0.1 s steps, about 6.9 s from touch to
	/// destroy.
	/// </summary>
	IEnumerator CleanEffect()
	{
		
		GameObject MapBlock = GameObject.Find("triggerBlock");
		MapBlock.transform.position = new Vector3(0,-2f,0);
		GameObject MapA = GameObject.Find("Map_stage_01_a");
		MapA.transform.position = new Vector3(0,-1.7f,10.45f);
		// The pickup is moved away rather than destroyed so that the coroutine keeps running.
		gameObject.transform.position = new Vector3(1000,1000,1000);
		yield return new WaitForSeconds(5.0f);
		
		MapA.transform.position = new Vector3(0,-1.9f,10.45f);
		// triggerBlock is set to the same y of -1.3 at every step; only Map_stage_01_a alternates,
		// between -1.9 and -1.7.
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
		MapBlock.transform.position = new Vector3(0,-1.3f,0);
		yield return new WaitForSeconds(0.1f);
		
		MapA.transform.position = new Vector3(0,-1.7f,10.45f);
		MapBlock.transform.position = new Vector3(0,-1.3f,0);
		yield return new WaitForSeconds(0.1f);
		
		MapA.transform.position = new Vector3(0,-1.9f,10.45f);
		// The final positions differ from the starting ones: the map ends at -1.9, and
		// triggerBlock goes to the world origin rather than back to -1.3 or -2.
		MapBlock.transform.position = new Vector3(0,0,0);

		Destroy(gameObject);
	}
}
