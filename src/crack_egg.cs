/*
 * Breaks an egg segment when its SnakeBody leader is gone, or when a Player-tagged collider enters
 * it while ItemUsed reads 0. The trigger case also spawns a sound and resets the egg combo
 * display. crackEgg destroys every egg-tagged object at once.
 */
using UnityEngine;

public class crack_egg : MonoBehaviour {

	public GameObject CrackFx;
    public GameObject CrackSound;

    public void crackEgg() {
        GameObject[] EggObj = GameObject.FindGameObjectsWithTag("egg");
        foreach (GameObject EggObj1 in EggObj) {
            Destroy(EggObj1);
        }
    }
	
	// Update is called once per frame
	void Update () {
        // Checked every frame; a null or destroyed leader removes this segment with a crack
        // effect.
        GameObject Leader = gameObject.GetComponent<SnakeBody>().goLeader;

        if (Leader == null) {
            GameObject CrackFxInstant = Instantiate (CrackFx) as GameObject;
            CrackFxInstant.transform.position = transform.position;

            Destroy (gameObject);
        }
	}

    void OnTriggerEnter (Collider other)
    {
        if (other.gameObject.tag == "Player") {
            GUIText ItemUsed = GameObject.Find ("ItemUsed").guiText;
            if (ItemUsed.text == "0") {
                GameObject CrackFxInstant = Instantiate (CrackFx) as GameObject;
                CrackFxInstant.transform.position = transform.position;

                GameObject CrackSoundInstant = Instantiate (CrackSound) as GameObject;
                // Destroy is deferred to the end of the frame, so the combo reset below still
                // runs.
                Destroy (gameObject);

                // 몸체 달걀 파괴시 콤보 및 텍스트 초기화
                GUIText EggComboCount = GameObject.Find ("EggComboCount").guiText;
                EggComboCount.guiText.text = "0";

                GameObject obj1 = GameObject.Find ("L_Combo_count").gameObject;
                obj1.GetComponent<UILabel> ().enabled = false;
            }
            // Text other than 0 or 1 makes the touch do nothing.
            if (ItemUsed.text == "1") {
                Debug.Log ("Shield!!");
            }
        }
    }
}
