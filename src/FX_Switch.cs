using UnityEngine;

/// <summary>
/// Sits on L_Combo_count beside its UILabel. The apple pickups switch it on; while enabled it shows
/// the combo count kept in EggComboCount.
/// </summary>
public class FX_Switch : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		GUIText comboCount = GameObject.Find ("EggComboCount").guiText;
		GetComponent<UILabel> ().text = comboCount.text;
	}
}
