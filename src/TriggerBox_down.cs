/*
 * Handles the player hitting this wall box. It spawns a bump effect, takes one life, clears the
 * tail unless an item is active, and resets and hides the combo. It then turns the player upward.
 * Counters are GUIText labels found by name. The direction is set by enabling exactly one of the
 * four Move components and showing exactly one of the four run meshes, so the movement and the
 * visible pose agree.
 */
using UnityEngine;

public class TriggerBox_down : MonoBehaviour {
	
	public GameObject bumpFx;
	public GameObject eggCrackFx;
	public GameObject eggCrackSound;
	
	void OnTriggerEnter(Collider other)
	{
		// Only the "Player" tag reacts here; a "BigPlayer" passes through this box with no effect.
		if(other.gameObject.tag == "Player")
		{
			
			GameObject bump = Instantiate(bumpFx) as GameObject;
			GameObject player = GameObject.Find("Player").gameObject;
			float playerX = player.transform.position.x;
			float playerZ = player.transform.position.z;
			bump.transform.position = new Vector3(playerX,1,playerZ);
			
			//Life-1
			GUIText life = GameObject.Find ("LifeCount").guiText;
			string lifetxt = life.guiText.text;
			int lifeint;
			// If the label cannot be parsed, the life count is read as 0 and written as "-1"; a
			// label reading "3" becomes "2".
			int.TryParse (lifetxt, out lifeint);
			int newLife = lifeint-1;
			life.guiText.text = newLife.ToString ();
			
			//checkItem1-7-9
			GUIText ItemCount = GameObject.Find("ItemUsed").guiText;
			int eggNum = GameObject.FindGameObjectsWithTag("egg").Length;
			
			// The tail is destroyed only when ItemUsed reads exactly "0", and any other text keeps
			// it. The crack effect and sound need at least one egg and are placed at "tailClon0".
			if(ItemCount.text == "0")
			{
				if(eggNum>=1)
				{
					//item crack fx
					GameObject crackFx = Instantiate(eggCrackFx) as GameObject;
					GameObject firstEgg = GameObject.Find("tailClon0").gameObject;
					float ecX = firstEgg.transform.position.x;
					float ecZ = firstEgg.transform.position.z;
					crackFx.transform.position = new Vector3(ecX,1,ecZ);
					//sound
					GameObject crackSound = Instantiate(eggCrackSound) as GameObject;
				}
				
				GameObject[] gos;
				gos = GameObject.FindGameObjectsWithTag("egg");
				foreach (GameObject go in gos)
				{
					Destroy (go);
				}
			}
			
			//Combo = 0
			GUIText EggComboCount = GameObject.Find("EggComboCount").guiText;
			// The combo is reset on every hit, whether or not the tail was cleared.
			EggComboCount.guiText.text = "0";
			
			//Combo Status OFF
			GameObject show_Combo = GameObject.Find("L_Combo_count").gameObject;
			show_Combo.GetComponent<UILabel>().enabled = false;
			
			//change color
			// Turn away from the bottom wall: only Move_up stays on, with the Up mesh shown.
			player.GetComponent<Move_up>().enabled = true;
			player.GetComponent<Move_down>().enabled = false;
			player.GetComponent<Move_right>().enabled = false;
			player.GetComponent<Move_left>().enabled = false;
			
		  	GameObject Player_up = GameObject.Find ("Ch_D_Run_Up").gameObject;
			GameObject Player_down = GameObject.Find ("Ch_D_Run_Down").gameObject;
			GameObject Player_right = GameObject.Find ("Ch_D_Run_Right").gameObject;
			GameObject Player_left = GameObject.Find ("Ch_D_Run_Left").gameObject;
			
			Player_up.GetComponent<MeshRenderer>().enabled = true;
			Player_down.GetComponent<MeshRenderer>().enabled = false;
			Player_right.GetComponent<MeshRenderer>().enabled = false;
			Player_left.GetComponent<MeshRenderer>().enabled = false;
		}
	}
		
}
