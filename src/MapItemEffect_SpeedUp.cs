/*
 * On contact by a Player or BigPlayer collider, SpeedUp spawns two effect prefabs at the Player
 * object's x and z and starts SpeedUpEffect. That coroutine sets the speed of the Move_up,
 * Move_down, Move_left and Move_right components on Player to 4, waits 8 seconds, sets them to 2.5
 * and destroys the pickup.
 */
using UnityEngine;
using System.Collections;

public class MapItemEffect_SpeedUp : MonoBehaviour {

	GUIText GameTime;
	public GameObject ItemFx;
	public GameObject getFx;
	
	
	void OnTriggerEnter(Collider other) {
		if(other.gameObject.tag == "Player")
		{
			SpeedUp();
		}
		if(other.gameObject.tag == "BigPlayer")
		{
			SpeedUp();
		}
	}
	
	
	void SpeedUp(){
		GameObject makeItemFx = Instantiate(ItemFx) as GameObject;
		
		GameObject itemFxPosition = GameObject.Find("Player").gameObject;
		
		float itemFxPositionX = itemFxPosition.transform.position.x;
		float itemFxPositionZ = itemFxPosition.transform.position.z;
		
		makeItemFx.transform.position = new Vector3(itemFxPositionX,1,itemFxPositionZ);



		GameObject getFx_make = Instantiate(getFx) as GameObject;
		
		GameObject getfxPosition = GameObject.Find("Player").gameObject;
		
		float get_fxPositionX = getfxPosition.transform.position.x;
		float get_fxPositionZ = getfxPosition.transform.position.z;
		
		getFx_make.transform.position = new Vector3(get_fxPositionX,1,get_fxPositionZ);


		StartCoroutine (SpeedUpEffect());
	}



	IEnumerator SpeedUpEffect()	{
		
		GameObject MoveUp = GameObject.Find("Player");
		// Each Find call uses the same name, so all four direction components are read from the
		// same Player object.
		MoveUp.GetComponent<Move_up>().speed = 4f;
		
		GameObject MoveDown = GameObject.Find("Player");
		MoveDown.GetComponent<Move_down>().speed = 4f;
		
		GameObject MoveLeft = GameObject.Find("Player");
		MoveLeft.GetComponent<Move_left>().speed = 4f;
		
		GameObject MoveRight = GameObject.Find("Player");
		MoveRight.GetComponent<Move_right>().speed = 4f;
		
		// The pickup is moved away instead of destroyed so that it keeps running this coroutine
		// until Destroy at the end.
		gameObject.transform.position = new Vector3(1000f,1000f,1000f);
		
		yield return new WaitForSeconds (8);
		
		// Restores the constant 2.5 rather than a speed read before the boost, and looks Player up
		// again after the wait.
		MoveUp = GameObject.Find("Player");
		MoveUp.GetComponent<Move_up>().speed = 2.5f;
		
		MoveDown = GameObject.Find("Player");
		MoveDown.GetComponent<Move_down>().speed = 2.5f;
		
		MoveLeft = GameObject.Find("Player");
		MoveLeft.GetComponent<Move_left>().speed = 2.5f;
		
		MoveRight = GameObject.Find("Player");
		MoveRight.GetComponent<Move_right>().speed = 2.5f;

		Destroy(gameObject);
	}	
}
