using UnityEngine;

/// <summary>
/// Puts a copy of Item1 into each bought slot (text above 0), where BN_item_buy puts a bought
/// item: under Panel at x -145, 0 and 145, y 178, scale 1.
/// </summary>
public class Item_slot_Load : MonoBehaviour {

	public GameObject Item1;

	// 아이템 슬롯 A, B, C
	public GUIText ItemS_A;
	public GUIText ItemS_B;
	public GUIText ItemS_C;

	public void ItemSlot () {
		PutItem (ItemS_A, -145);
		PutItem (ItemS_B, 0);
		PutItem (ItemS_C, 145);
	}

	void PutItem (GUIText slot, float x) {
		int bought = 0;
		int.TryParse (slot.text, out bought);
		if (bought > 0) {
			GameObject obj1 = Instantiate (Item1) as GameObject;
			obj1.transform.parent = GameObject.Find ("Panel").transform;
			obj1.transform.localScale = new Vector3 (1, 1, 1);
			obj1.transform.localPosition = new Vector3 (x, 178, 0);
		}
	}
}
