/*
 * At start, runs XmlReadPublic on the required xml_read_public component, then ItemSlot on the
 * required Item_slot_Load.
 */
using UnityEngine;

[RequireComponent(typeof(xml_read_public))]
[RequireComponent(typeof(Item_slot_Load))]

public class PlaySrart_data_Load : MonoBehaviour {

	void Start () {

		xml_read_public xmlReadPublic = GetComponent<xml_read_public>();
		xmlReadPublic.XmlReadPublic();

		Item_slot_Load runItemSlot = GetComponent<Item_slot_Load>();
		runItemSlot.ItemSlot();

	}
}
