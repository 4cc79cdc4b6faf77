/*
 * When clicked, moves this item far away to (1000, 1000, 1000), sets collider_Big to its parent's
 * origin and shows Effect_ColliderBig. After 8 seconds it flickers the effect, pushes the collider
 * back to z = -200 and destroys the item. The item is moved rather than disabled because the
 * coroutine only keeps running while the object is active.
 */
using UnityEngine;
using System.Collections;

public class ItemEffect_BigPlayer : MonoBehaviour{
	void OnClick(){
		StartCoroutine(BigPlayerEffect());
	}

	private IEnumerator BigPlayerEffect(){
		gameObject.transform.position = new Vector3(1000, 1000, 1000);

		GameObject BigColl;
		BigColl = GameObject.Find("collider_Big");
		BigColl.transform.localPosition = new Vector3(0,0,0);

		GameObject EffectBig;
		// GameObject.Find returns only active objects, so this effect must be active in the scene
		// when the item is clicked.
		EffectBig = GameObject.Find ("Effect_ColliderBig");
		EffectBig.SetActive (true);

		yield return new WaitForSeconds(8);

		// The flicker uses 0.2 s steps at first and then 0.1 s steps. It ends on SetActive(true),
		// so the effect is still visible after the item is destroyed.
		EffectBig.SetActive(true);

		yield return new WaitForSeconds(0.2f);
		EffectBig.SetActive(false);
		
		yield return new WaitForSeconds(0.2f);
		EffectBig.SetActive(true);

		yield return new WaitForSeconds(0.2f);
		EffectBig.SetActive(false);
		
		yield return new WaitForSeconds(0.1f);
		EffectBig.SetActive(true);

		yield return new WaitForSeconds(0.1f);
		EffectBig.SetActive(false);

		yield return new WaitForSeconds(0.1f);
		EffectBig.SetActive(true);

		yield return new WaitForSeconds(0.1f);
		EffectBig.SetActive(false);

		yield return new WaitForSeconds(0.1f);
		EffectBig.SetActive(true);

		yield return new WaitForSeconds(0.1f);
		EffectBig.SetActive(false);
		
		yield return new WaitForSeconds(0.1f);
		EffectBig.SetActive(true);

		yield return new WaitForSeconds(0.1f);
		EffectBig.SetActive(false);

		yield return new WaitForSeconds(0.1f);
		EffectBig.SetActive(true);

		yield return new WaitForSeconds(0.1f);
		EffectBig.SetActive(false);

		yield return new WaitForSeconds(0.1f);
		EffectBig.SetActive(true);

		// Moves the big collider back to its offset before the item that owns this coroutine is
		// destroyed.
		BigColl.transform.localPosition = new Vector3(0,0,-200);
		Destroy(gameObject);
	}
}
