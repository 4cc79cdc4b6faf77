/*
 * Holds the effects a map pickup can apply: adding play time, a timed speed boost for the four
 * move components, a timed enlargement of the player's big collider, a timed shift of two map
 * objects, and a timed shield that swaps egg textures and sets a flag text. Each timed effect runs
 * as a coroutine on this object and first moves the pickup to (1000,1000,1000) so it leaves play.
 * It then restores what it changed and destroys the pickup last, since destroying the object
 * earlier would stop the coroutine. Shield and Normal are shared helpers that retexture every
 * object tagged eggImg.
 */
using UnityEngine;
using System.Collections;

public class MapItemEffect : MonoBehaviour {
	
	public GameObject ItemFx1;
	public GameObject ItemFx2;
	public GameObject ItemFx3;		
	public GameObject ItemFx4;	
	public GameObject ItemFx5;	

	/// <summary>
	/// Textures swapped onto eggImg objects, ShieldTexture by Shield and NormalTexture by Normal.
	/// </summary>
	public Texture ShieldTexture;
	public Texture NormalTexture;

	private GUIText GameTime;
	private GUIText ItemUseD;

	void OnTriggerEnter(Collider other)
	{
		// Both tag checks have empty bodies, so touching the pickup changes nothing here.
		if(other.gameObject.tag =="Player"){
		}

		if(other.gameObject.tag =="BigPlayer"){
		}
	}


	/// <summary>
	/// Reads the PlayTime text as an integer, adds 10 and writes the result, capped at 60, to the
	/// Timer component on that object. For example, "55" gives 65, which is capped to 60, and "42"
	/// gives 52. If the text is not a valid integer, TryParse leaves TimeAmt at 0, so the timer
	/// becomes 10.
	/// </summary>
	void TimeAdd()
	{
		//增加遊戲時間
		
		GameObject itemfx = Instantiate(ItemFx1) as GameObject;
		
		// The effect prefab goes to the player's x and z at a fixed height of 1.
		GameObject player = GameObject.Find("Player").gameObject;
		float player_PosX = player.transform.position.x;
		float player_PosZ = player.transform.position.z;		
		
		itemfx.transform.position = new Vector3(player_PosX,1f,player_PosZ);
		
		GameTime = GameObject.Find("PlayTime").guiText;
		
		string TimeString = GameTime.guiText.text;
		int TimeAmt;
		int.TryParse(TimeString, out TimeAmt);
		
		int PlayTimeAdd = TimeAmt+10;
		
		// Both branches set the timer and destroy the pickup at once; only the value written
		// differs.
		if (PlayTimeAdd <= 60)
		{
			GameTime.GetComponent<Timer>().Seconds = PlayTimeAdd;
			Destroy(gameObject);
		}
		else
		{
			PlayTimeAdd = 60;
			GameTime.GetComponent<Timer>().Seconds = PlayTimeAdd;
			
			Destroy(gameObject);
			
		}
		
	}
	
	void SpeedUp()
	{

		StartCoroutine(SpeedUpEffect());
	}

	/// <summary>
	/// Sets all four movement components on Player to speed 4 for 8 seconds, then to 2.5.
	/// </summary>
	IEnumerator SpeedUpEffect()
	{
		GameObject MoveUp = GameObject.Find("Player");
		MoveUp.GetComponent<Move_up>().speed = 4f;
		GameObject MoveDown = GameObject.Find("Player");
		MoveDown.GetComponent<Move_down>().speed = 4f;
		GameObject MoveLeft = GameObject.Find("Player");
		MoveLeft.GetComponent<Move_left>().speed = 4f;
		GameObject MoveRight = GameObject.Find("Player");
		MoveRight.GetComponent<Move_right>().speed = 4f;

		gameObject.transform.position = new Vector3(1000,1000,1000);

		yield return new WaitForSeconds(8.0f);

		// The reset writes a fixed 2.5 rather than a value saved before the boost, so any other
		// speed change made during the 8 seconds is overwritten.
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

	void Magnet()
	{

		StartCoroutine(MagnetEffect());
	}
	
	/// <summary>
	/// Moves collider_Big to its local origin and activates Effect_ColliderBig for 8 seconds. It
	/// then blinks the effect with three 0.2 s steps and eleven 0.1 s steps, about 9.7 s in all.
	/// </summary>
	IEnumerator MagnetEffect()
	{

		gameObject.transform.position = new Vector3(1000,1000,1000);

		GameObject BigColl = GameObject.Find("collider_Big");
		BigColl.transform.localPosition = new Vector3(0,0,0);
		GameObject EffectBig = GameObject.Find("Effect_ColliderBig");
		EffectBig .SetActive(true);

		yield return new WaitForSeconds(8.0f);

		EffectBig .SetActive(true);				
		yield return new WaitForSeconds(0.2f);
		EffectBig .SetActive(false);				
		yield return new WaitForSeconds(0.2f);
		EffectBig.SetActive(true);
		yield return new WaitForSeconds(0.2f);				
		EffectBig .SetActive(false);
		yield return new WaitForSeconds(0.1f);				
		EffectBig .SetActive(true);
		yield return new WaitForSeconds(0.1f);				
		EffectBig .SetActive(false);
		yield return new WaitForSeconds(0.1f);				
		EffectBig .SetActive(true);				
		yield return new WaitForSeconds(0.1f);
		EffectBig .SetActive(false);
		yield return new WaitForSeconds(0.1f);				
		EffectBig .SetActive(true);
		yield return new WaitForSeconds(0.1f);				
		EffectBig .SetActive(false);
		yield return new WaitForSeconds(0.1f);				
		EffectBig .SetActive(true);
		yield return new WaitForSeconds(0.1f);				
		EffectBig .SetActive(false);
		yield return new WaitForSeconds(0.1f);				
		EffectBig .SetActive(true);
		yield return new WaitForSeconds(0.1f);
		EffectBig .SetActive(false);
		yield return new WaitForSeconds(0.1f);				
		EffectBig .SetActive(true);
		
		// Only the collider is moved back, to local z -200; the last SetActive call left the
		// effect object active.
		BigColl.transform.localPosition = new Vector3(0,0,-200);
		Destroy(gameObject);
	}

	void Clean()
	{
		
		StartCoroutine(CleanEffect());
	}
	
	/// <summary>
	/// Lowers triggerBlock to y -2 and Map_stage_01_a to y -1.7 for 5 seconds. It then alternates
	/// the map between y -1.9 and -1.7 while triggerBlock holds at -1.3, and ends with triggerBlock
	/// at the world origin, about 6.9 s in all.
	/// </summary>
	IEnumerator CleanEffect()
	{

		// Both objects are found once before the wait and reused afterwards. The positions set are
		// absolute, so no earlier position is saved or restored.
		GameObject MapBlock = GameObject.Find("triggerBlock");
		MapBlock.transform.position = new Vector3(0,-2f,0);
		GameObject MapA = GameObject.Find("Map_stage_01_a");
		MapA.transform.position = new Vector3(0,-1.7f,10.45f);
		gameObject.transform.position = new Vector3(1000,1000,1000);
		yield return new WaitForSeconds(5.0f);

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
		MapBlock.transform.position = new Vector3(0,-1.3f,0);
		yield return new WaitForSeconds(0.1f);
		
		MapA.transform.position = new Vector3(0,-1.7f,10.45f);
		MapBlock.transform.position = new Vector3(0,-1.3f,0);
		yield return new WaitForSeconds(0.1f);
		
		MapA.transform.position = new Vector3(0,-1.9f,10.45f);
		MapBlock.transform.position = new Vector3(0,0,0);

		Destroy(gameObject);
	}

	/// <summary>
	/// The ItemUsed text serves as a flag for the shield period: "1" while it lasts, set back to
	/// "0" at the end of ShieldEggEffect.
	/// </summary>
	void ShieldEgg()
	{
		//把扣血時間改成不扣血
		ItemUseD = GameObject.Find("ItemUsed").guiText;
		ItemUseD.text = "1";
		
		StartCoroutine(ShieldEggEffect());
	}

	IEnumerator ShieldEggEffect()
	{
		
		//把效果移開
		gameObject.transform.position = new Vector3(1000,1000,1000);

		//設定圖示
		Shield();

		// Shield is reapplied every second for 8 seconds. Because each call searches the tag
		// again, eggImg objects that appear during that time also get the shield texture.
		yield return new WaitForSeconds(1f);
		Shield();		
		yield return new WaitForSeconds(1f);
		Shield();
		yield return new WaitForSeconds(1f);
		Shield();		
		yield return new WaitForSeconds(1f);
		Shield();
		yield return new WaitForSeconds(1f);
		Shield();		
		yield return new WaitForSeconds(1f);
		Shield();
		yield return new WaitForSeconds(1f);
		Shield();		
		yield return new WaitForSeconds(1f);
		
		// Afterwards Normal and Shield alternate, at 0.2 s and then 0.1 s intervals, ending on
		// Normal.
		Normal();
		yield return new WaitForSeconds(0.2f);
		
		Shield();		
		yield return new WaitForSeconds(0.2f);
		
		Normal();
		yield return new WaitForSeconds(0.2f);
		
		Shield();		
		yield return new WaitForSeconds(0.1f);
		
		Normal();
		yield return new WaitForSeconds(0.1f);
		
		Shield();		
		yield return new WaitForSeconds(0.1f);
		
		Normal();
		yield return new WaitForSeconds(0.1f);
		
		Shield();		
		yield return new WaitForSeconds(0.1f);
		
		Normal();
		yield return new WaitForSeconds(0.1f);
		
		Shield();		
		yield return new WaitForSeconds(0.1f);
		
		Normal();
		yield return new WaitForSeconds(0.1f);
		
		Shield();		
		yield return new WaitForSeconds(0.1f);
		
		Normal();
		yield return new WaitForSeconds(0.1f);	

		Shield();		
		yield return new WaitForSeconds(0.1f);
		
		Normal();

		//把扣血設定回來
		ItemUseD = GameObject.Find("ItemUsed").guiText;
		// The flag is cleared only after the blinking, about 9.7 s after ShieldEgg ran.
		ItemUseD.text = "0";
		
		Destroy(gameObject);
	}

	void Normal()
	{
		// The lookup runs on every call and finds only active tagged objects; if it finds none,
		// the loop changes nothing.
		GameObject[] eggs = GameObject.FindGameObjectsWithTag("eggImg");
		
		foreach (GameObject egg in eggs)
		{		
			// Reading renderer.material gives each egg its own material instance, so the shared
			// material asset is not retextured.
			egg.renderer.material.SetTexture("_MainTex", NormalTexture);
		}


	}

	void Shield()
	{
		GameObject[] eggs = GameObject.FindGameObjectsWithTag("eggImg");
		
		foreach (GameObject egg in eggs)
		{		
			egg.renderer.material.SetTexture("_MainTex", ShieldTexture);
		}
	
	}	
}
