/*
 * When a collider tagged Player or BigPlayer enters the trigger, Magnet places two effect prefabs
 * at the object named Player and starts MagnetEffect. That coroutine moves the pickup away and
 * moves collider_Big to its parent's origin. It then shows Effect_ColliderBig, blinks it after 8
 * seconds, pushes the collider back to local z -200 and destroys the pickup, about 9.7 seconds in
 * all.
 */
using UnityEngine;
using System.Collections;

public class MapItemEffect_Magnet : MonoBehaviour {

	GUIText GameTime;
	public GameObject ItemFx;
	public GameObject getFx;

	void OnTriggerEnter(Collider other) {
		if(other.gameObject.tag == "Player")
		{
			Magnet();
		}

		if(other.gameObject.tag == "BigPlayer")
		{
			Magnet();
		}

	}

	void Magnet(){
		// Both effects take x and z from the object named Player, not from the entering collider,
		// and sit at a fixed height of 1.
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


		StartCoroutine (MagnetEffect());
	}

	
	IEnumerator MagnetEffect()	{
		// The pickup is moved out of reach instead of being destroyed because destroying its
		// GameObject would stop this coroutine; Destroy runs only at the end.
		gameObject.transform.position = new Vector3(1000f,1000f,1000f);
		GameObject BigColl = GameObject.Find("collider_Big");
		BigColl.transform.localPosition = new Vector3(0f,0f,0f);
		GameObject EffectBig = GameObject.Find("Effect_ColliderBig");
		EffectBig.SetActive(true);
				
		// Full strength lasts 8 seconds. The blinks that follow use three 0.2 s waits and eleven
		// 0.1 s waits, adding 1.7 s.
		yield return new WaitForSeconds (8);	
		EffectBig.SetActive(true);
		yield return new WaitForSeconds (0.2f);
		EffectBig.SetActive(false);
		yield return new WaitForSeconds (0.2f);
		EffectBig.SetActive(true);
		yield return new WaitForSeconds (0.2f);
		EffectBig.SetActive(false);
		yield return new WaitForSeconds (0.1f);
		EffectBig.SetActive(true);
		yield return new WaitForSeconds (0.1f);
		EffectBig.SetActive(false);
		yield return new WaitForSeconds (0.1f);
		EffectBig.SetActive(true);
		yield return new WaitForSeconds (0.1f);
		EffectBig.SetActive(false);
		yield return new WaitForSeconds (0.1f);
		EffectBig.SetActive(true);
		yield return new WaitForSeconds (0.1f);
		EffectBig.SetActive(false);
		yield return new WaitForSeconds (0.1f);
		EffectBig.SetActive(true);
		yield return new WaitForSeconds (0.1f);
		EffectBig.SetActive(false);
		yield return new WaitForSeconds (0.1f);
		EffectBig.SetActive(true);
		yield return new WaitForSeconds (0.1f);
		EffectBig.SetActive(false);
		yield return new WaitForSeconds (0.1f);
		EffectBig.SetActive(true);
		BigColl.transform.localPosition = new Vector3(0f,0f,-200f);




		Destroy(gameObject);
	}


}
