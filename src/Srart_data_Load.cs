/*
 * At start, reads saved data through xml_read_public, then copies the gold total, best score and
 * ID from GUIText fields into UILabels found by name.
 */
using UnityEngine;

[RequireComponent(typeof(xml_read_public))]

public class Srart_data_Load : MonoBehaviour {

	public GUIText TxGoldTotal;

	public GUIText TxScoreBest;

	public GUIText TxID;

	void Start () {

		xml_read_public xmlReadPublic = GetComponent<xml_read_public>();
		xmlReadPublic.XmlReadPublic();

		string getTextValueGT = TxGoldTotal.guiText.text; 
		int getIntegerValueGT; 
		int.TryParse(getTextValueGT, out getIntegerValueGT); 
		// As in the result screen, "#,###" groups the digits and turns a parsed or defaulted 0
		// into an empty label.
		string TxGoldTotalNow = getIntegerValueGT.ToString("#,###");
		UILabel TxGoldCountNToUI = GameObject.Find( "Tx_Gold_Count_T" ).GetComponent<UILabel>();
		TxGoldCountNToUI.text = TxGoldTotalNow;

		string getTextValueSB = TxScoreBest.guiText.text; 
		int getIntegerValueSB; 
		int.TryParse(getTextValueSB, out getIntegerValueSB); 
		string TxHighScore_count = getIntegerValueSB.ToString("#,###");
		UILabel TxHighScore_countToUI = GameObject.Find( "Score2" ).GetComponent<UILabel>();
		TxHighScore_countToUI.text = TxHighScore_count;

		// The ID is copied as raw text, without parsing.
		string valueTxID = TxID.guiText.text;
		UILabel TxIDToUI = GameObject.Find( "ID_User" ).GetComponent<UILabel>();
		TxIDToUI.text = valueTxID;
	}
}
