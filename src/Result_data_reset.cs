/*
 * On click, calls XmlSavePublic on the required xml_save_public component.
 */
using UnityEngine;

[RequireComponent(typeof(xml_save_public))]

public class Result_data_reset : MonoBehaviour {

	void OnClick() {

		xml_save_public script = GetComponent<xml_save_public>();
		script.XmlSavePublic();

	}
}
