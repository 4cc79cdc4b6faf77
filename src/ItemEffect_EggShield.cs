/*
 * Runs a timed shield item. A click sets the ItemUsed GUIText to 1, and a coroutine gives every
 * object tagged eggImg the shield texture, holds it, blinks it as a warning and then restores the
 * normal texture. At the end it sets the text back to 0 and destroys the item.
 */
using UnityEngine;
using System.Collections;

public class ItemEffect_EggShield : MonoBehaviour {
	public Texture ShieldTexture;
	public Texture NormalTexture;
	GUIText ItemUseD;
	
	void OnClick() {
		ItemUseD = GameObject.Find("ItemUsed").guiText;
		ItemUseD.text = "1";
		StartCoroutine(EggShieldEffect ());
	}
	
	/// <summary>
	/// Moving the item to 1000,1000,1000 hides it but keeps it alive, because destroying it here
	/// would stop this coroutine. The run is 8 one-second holds, 3 waits of 0.2 and 11 of 0.1,
	/// about 9.7 seconds in all.
	/// </summary>
	IEnumerator EggShieldEffect() {
		gameObject.transform.position = new Vector3 (1000,1000,1000);
	    Shield ();
		yield return new WaitForSeconds(1);
		Shield ();
		yield return new WaitForSeconds(1);
		Shield ();
		yield return new WaitForSeconds(1);
		Shield ();
		yield return new WaitForSeconds(1);
		Shield ();
		yield return new WaitForSeconds(1);
		Shield ();
		yield return new WaitForSeconds(1);
		Shield ();
		yield return new WaitForSeconds(1);
		Shield ();
		yield return new WaitForSeconds(1);
		Normal ();
		yield return new WaitForSeconds(0.2f);
		Shield ();
		yield return new WaitForSeconds(0.2f);
		Normal ();
		yield return new WaitForSeconds(0.2f);
		Shield ();
		yield return new WaitForSeconds(0.1f);
		Normal ();
		yield return new WaitForSeconds(0.1f);
		Shield ();
		yield return new WaitForSeconds(0.1f);
		Normal ();
		yield return new WaitForSeconds(0.1f);
		Shield ();
		yield return new WaitForSeconds(0.1f);
		Normal ();
		yield return new WaitForSeconds(0.1f);
		Shield ();
		yield return new WaitForSeconds(0.1f);
		Normal ();
		yield return new WaitForSeconds(0.1f);
		Shield ();
		yield return new WaitForSeconds(0.1f);
		Normal ();
		yield return new WaitForSeconds(0.1f);
		Shield ();
		yield return new WaitForSeconds(0.1f);
		Normal ();
		ItemUseD = GameObject.Find("ItemUsed").guiText;
		ItemUseD.text = "0";
		Destroy (gameObject);
	}
	void Normal(){
		GameObject[] EggShield = GameObject.FindGameObjectsWithTag("eggImg");
		foreach(GameObject go in EggShield){
			go.renderer.material.SetTexture("_MainTex", NormalTexture);
		}
	}
	void Shield(){
		// The tag search runs on every call, so objects tagged eggImg after the click still get
		// the texture on the next step.
		GameObject[] EggShield = GameObject.FindGameObjectsWithTag("eggImg");
		foreach(GameObject go in EggShield){
			go.renderer.material.SetTexture("_MainTex", ShieldTexture);
		}
	}
}
