/*
 * On click, reads the three slot labels as integers and places one copy of Item1 under Panel in
 * the first slot whose label reads 0, then writes 1 into that label. Slots sit left to right at
 * local x -145, 0 and 145, all at y 178.
 */
using UnityEngine;

public class BN_item_buy : MonoBehaviour {

    public GameObject Item1;

    // 아이템 슬롯 A, B, C
    public GUIText ItemS_A;
    public GUIText ItemS_B;
    public GUIText ItemS_C;

    // Use this for initialization
    void Start () {
    }
	
	// Update is called once per frame
	void Update () {
	}

    void OnClick() {
        // Text that does not parse, such as an empty label, leaves 0, which counts as a free slot.
        string tempA = ItemS_A.guiText.text;
        int slotA = 0;
        int.TryParse (tempA, out slotA);

        string tempB = ItemS_B.guiText.text;
        int slotB = 0;
        int.TryParse (tempB, out slotB);

        string tempC = ItemS_C.guiText.text;
        int slotC = 0;
        int.TryParse (tempC, out slotC);

        // Item Shop
        if (slotA == 0) {
            GameObject obj1 = Instantiate (Item1) as GameObject;
            obj1.transform.parent = GameObject.Find ("Panel").transform;
            obj1.transform.localScale = new Vector3 (1, 1, 1);
            obj1.transform.localPosition = new Vector3 (-145, 178, 0);
            ItemS_A.text = "1";
        }
        // The slot values are the ones parsed at the start, so filling slot A above does not let
        // this branch run in the same click. One click fills at most one slot: labels 0, 0, 0 give
        // only slot A.
        if (slotA > 0 & slotB == 0) {
            GameObject obj1 = Instantiate (Item1) as GameObject;
            obj1.transform.parent = GameObject.Find ("Panel").transform;
            obj1.transform.localScale = new Vector3 (1, 1, 1);
            obj1.transform.localPosition = new Vector3 (0, 178, 0);
            ItemS_B.text = "1";
        }
        if (slotA > 0 & slotB > 0 & slotC == 0) {
            GameObject obj1 = Instantiate (Item1) as GameObject;
            obj1.transform.parent = GameObject.Find ("Panel").transform;
            obj1.transform.localScale = new Vector3 (1f, 1f, 1f);
            obj1.transform.localPosition = new Vector3 (145, 178, 0);
            ItemS_C.text = "1";
        }
        // When all three are taken, the click only logs and creates nothing.
        if (slotA > 0 & slotB > 0 & slotC > 0) {
            Debug.Log ("Item Full!!!");
        }
    }
}
