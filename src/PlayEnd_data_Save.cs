/*
 * At start, saves through the required xml_save_public component first, then through
 * xml_save_awsome, each via XmlSave.
 */
using UnityEngine;

[RequireComponent(typeof(xml_save_public))]

[RequireComponent(typeof(xml_save_awsome))]

public class PlayEnd_data_Save : MonoBehaviour {

	// Use this for initialization
	void Start () {

		xml_save_public runSavePublic = GetComponent<xml_save_public>();
		runSavePublic.XmlSave();

		xml_save_awsome script = GetComponent<xml_save_awsome>();
		script.XmlSave();
	
	}
}
