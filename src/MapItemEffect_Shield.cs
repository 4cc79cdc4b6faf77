/*
 * Touching the pickup with a Player or BigPlayer collider sets the ItemUsed text to "1", spawns
 * two effect prefabs at the Player object's x and z, and starts ShieldEggEffect. That coroutine
 * moves the pickup away and gives the renderer of each eggImg-tagged object ShieldTexture. It
 * flickers between ShieldTexture and NormalTexture as the effect ends, then writes "0" back and
 * destroys the pickup. Shield and Normal run the same loop and differ only in the texture they
 * apply.
 */
using UnityEngine;
using System.Collections;

public class MapItemEffect_Shield : MonoBehaviour {


	public GameObject ItemFx;

	public Texture ShieldTexture;
	public Texture NormalTexture;

	/// <summary>
	/// Set to "1" on pickup and to "0" when the coroutine finishes, and looked up by name at both
	/// points.
	/// </summary>
	GUIText ItemUseD;


	public GameObject getFx;

	void OnTriggerEnter(Collider other) {
		if(other.gameObject.tag == "Player")
		{
			ShieldEgg();
		}
		
		if(other.gameObject.tag == "BigPlayer")
		{
			ShieldEgg();
		}
	}
	
	void ShieldEgg(){
		ItemUseD = GameObject.Find("ItemUsed").guiText;
		ItemUseD.text = "1";

		GameObject makeItemFx = Instantiate(ItemFx) as GameObject;		
		GameObject itemFxPosition = GameObject.Find("Player").gameObject;
		float shieldFxPositionX = itemFxPosition.transform.position.x;
		float shieldFxPositionZ = itemFxPosition.transform.position.z;		
		makeItemFx.transform.position = new Vector3(shieldFxPositionX,1,shieldFxPositionZ);
		
		
		
		GameObject getFx_make = Instantiate(getFx) as GameObject;		
		GameObject getfxPosition = GameObject.Find("Player").gameObject;		
		float get_fxPositionX = getfxPosition.transform.position.x;
		float get_fxPositionZ = getfxPosition.transform.position.z;		
		getFx_make.transform.position = new Vector3(get_fxPositionX,1,get_fxPositionZ);
		
		StartCoroutine (ShieldEggEffect());
	}

	IEnumerator ShieldEggEffect()	{
		// The pickup is moved away rather than destroyed so that the coroutine running on it can
		// continue.
		gameObject.transform.position = new Vector3(1000f,1000f,1000f);
		Shield ();
			
		// Shield is reapplied each second for 8 seconds. Each call searches the tag again, so eggs
		// that appear during that time also get the texture.
		yield return new WaitForSeconds (1);
		Shield ();
		yield return new WaitForSeconds (1);
		Shield ();
		yield return new WaitForSeconds (1);
		Shield ();
		yield return new WaitForSeconds (1);
		Shield ();
		yield return new WaitForSeconds (1);
		Shield ();
		yield return new WaitForSeconds (1);
		Shield ();
		yield return new WaitForSeconds (1);
		Shield ();
		yield return new WaitForSeconds (1);
		// The ending flicker uses three 0.2 s waits and eleven 0.1 s waits, so the whole effect
		// lasts 9.7 s and finishes on NormalTexture.
		Normal ();
		yield return new WaitForSeconds (0.2f);
		Shield ();
		yield return new WaitForSeconds (0.2f);
		Normal ();
		yield return new WaitForSeconds (0.2f);
		Shield ();
		yield return new WaitForSeconds (0.1f);
		Normal ();
		yield return new WaitForSeconds (0.1f);
		Shield ();
		yield return new WaitForSeconds (0.1f);
		Normal ();
		yield return new WaitForSeconds (0.1f);
		Shield ();
		yield return new WaitForSeconds (0.1f);
		Normal ();
		yield return new WaitForSeconds (0.1f);
		Shield ();
		yield return new WaitForSeconds (0.1f);
		Normal ();
		yield return new WaitForSeconds (0.1f);
		Shield ();
		yield return new WaitForSeconds (0.1f);
		Normal ();
		yield return new WaitForSeconds (0.1f);
		Shield ();
		yield return new WaitForSeconds (0.1f);
		Normal ();

		ItemUseD = GameObject.Find("ItemUsed").guiText;
		ItemUseD.text = "0";
		Destroy(gameObject);

	}

	void Normal(){
		GameObject[] eggs = GameObject.FindGameObjectsWithTag("eggImg");
		foreach (GameObject egg in eggs)
		{
			// Writes the _MainTex property of each egg's material. No previous texture is saved,
			// so Normal always applies NormalTexture.
			egg.renderer.material.SetTexture("_MainTex",NormalTexture);
		}
	}
	void Shield(){
		GameObject[] eggs = GameObject.FindGameObjectsWithTag("eggImg");
		foreach (GameObject egg in eggs)
		{
			egg.renderer.material.SetTexture("_MainTex",ShieldTexture);
		}
	}

}
