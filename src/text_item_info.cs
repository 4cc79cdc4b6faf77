/*
 * Each frame, shows a full message when all three item-slot labels hold positive numbers, and a
 * selection hint otherwise.
 */
using UnityEngine;

public class text_item_info : MonoBehaviour {

	private GUIText ItemSlot1, ItemSlot2, ItemSlot3;
	
	// Update is called once per frame
	void Update () {

		ItemSlot1 = GameObject.Find("GUIT_ItemS_A").guiText;
		ItemSlot2 = GameObject.Find("GUIT_ItemS_B").guiText;
		ItemSlot3 = GameObject.Find("GUIT_ItemS_C").guiText;
		
		int A, B, C;
		// TryParse leaves 0 for text that is not a number, so an empty slot counts as free.
		int.TryParse(ItemSlot1.text, out A);
		int.TryParse(ItemSlot2.text, out B);
		int.TryParse(ItemSlot3.text, out C);



		if(A > 0 & B > 0 & C > 0){
			UILabel  tb = GameObject.Find ("Tx_Item_info").GetComponent<UILabel> ();
			tb.text = "Item is full!!";
			}else{
				UILabel  tb = GameObject.Find ("Tx_Item_info").GetComponent<UILabel> ();
				tb.text = "Select up to 3 Items per game.";
			}



	}
}
