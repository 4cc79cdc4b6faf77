/*
 * Each frame, checks the player against four fixed limits: x below -3.5, x above 3.5, z above 15.5
 * and z below 6.5. Every limit crossed runs the same penalty. It spawns bumpFx at the player and
 * takes one from the life label. It clears every egg-tagged object when the ItemUsed label reads
 * 0, resets the egg combo label and hides the combo UILabel. It then enables only the mover
 * pointing back into the area, and only the matching direction mesh.
 */
using UnityEngine;

public class WallBlock : MonoBehaviour {

    /// <summary>
    /// Read each frame for its world position; it must carry Move_up, Move_down, Move_left and
    /// Move_right, or setting enabled on a missing one throws.
    /// </summary>
    public GameObject player;
    public GameObject collider;
    /// <summary>
    /// Holds the life count as text; it is parsed, lowered by one and written back on every
    /// crossing.
    /// </summary>
    public GUIText life;
    public GameObject bumpFx;

    /// <summary>
    /// Spawned once at the tail when a crossing clears the eggs.
    /// </summary>
    public GameObject eggCrackFx;
    /// <summary>
    /// Only its x and z are read, to place eggCrackFx; the effect's y is fixed at 1.
    /// </summary>
    public GameObject tail;

    /// <summary>
    /// Direction meshes; a crossing turns on the renderer matching the new heading and turns off
    /// the other three.
    /// </summary>
    public GameObject ChAniDown;
    public GameObject ChAniLeft;
    public GameObject ChAniRight;
    public GameObject ChAniUp;

    // Use this for initialization
    void Start () {
    }

    // Update is called once per frame
    void Update () {
        // 현재값의 x,y,z 값을 찾아본다
        float playerX = player.transform.position.x;
        // All four checks use this one snapshot. Nothing here moves the player, so a branch fires
        // again on each frame the player is still past its limit, taking another life each time.
        float playerY = player.transform.position.y;
        float playerZ = player.transform.position.z;

        // Past the left limit, the player is sent right. Example: x = -3.6 and z = 16 cross two
        // limits in one frame. This branch and the z > 15.5 branch both run, life drops by 2, and
        // the later branch leaves only Move_down enabled.
        if (playerX < -3.5f) {
            GameObject bumpFxInstant = Instantiate (bumpFx) as GameObject;
            // The effect is placed at the player's x and z, with y fixed at 1.
            bumpFxInstant.transform.position = new Vector3 (playerX, 1f, playerZ);

            // A label that does not parse leaves 0 here, so the decrement writes -1.
            string lifetxt = life.guiText.text;
            int lifeint = 0;
            int.TryParse (lifetxt, out lifeint);

            lifeint -= 1;

            life.guiText.text = lifeint.ToString ();

            // ------------------------------------
            // Item[4]을 사용할 경우 (몸체 붙이기)
            // ------------------------------------
            GUIText ItemUsed = GameObject.Find ("ItemUsed").guiText;

            // Counted before the ItemUsed check and used only to decide whether the crack effect
            // plays.
            GameObject[] EggObjCount = GameObject.FindGameObjectsWithTag ("egg");

            // Only the exact text 0 clears the eggs; any other text, such as 1, keeps them.
            if (ItemUsed.text == "0") {
                // 다쳐도 만들어진 몸체로 구별이 가지 않게
                if (EggObjCount.Length >= 1) {
                    // The crack effect plays once, at the tail, however many eggs are destroyed.
                    GameObject eggCrackFxInstant = Instantiate (eggCrackFx) as GameObject;
                    float tailX = tail.transform.position.x;
                    float tailZ = tail.transform.position.z;

                    eggCrackFxInstant.transform.position = new Vector3 (tailX, 1f, tailZ);
                }

                // Every object tagged egg in the scene is destroyed; Unity removes them after the
                // current frame.
                GameObject[] EggObj = GameObject.FindGameObjectsWithTag ("egg");
                foreach (GameObject EggObj1 in EggObj) {
                    Destroy(EggObj1);
                }
            }

            GUIText EggComboCount = GameObject.Find ("EggComboCount").guiText;
            // The combo count is reset whether or not a shield is up.
            EggComboCount.guiText.text = "0";

            // Disabling the UILabel hides the combo count text without deactivating its object.
            GameObject obj1 = GameObject.Find ("L_Combo_count").gameObject;
            obj1.GetComponent<UILabel> ().enabled = false;

            // Exactly one mover stays enabled, the one pointing away from this wall: here
            // Move_right, since the left limit was crossed.
            player.GetComponent<Move_up>().enabled = false;
            player.GetComponent<Move_down>().enabled = false;
            player.GetComponent<Move_right>().enabled = true;
            player.GetComponent<Move_left>().enabled = false;

            // 방향에 따른 State 바꾸기 MeshRenderer
            ChAniUp.GetComponent<MeshRenderer>().enabled = false;
            // Only the right-facing mesh renders, matching the new heading.
            ChAniDown.GetComponent<MeshRenderer>().enabled = false;
            ChAniRight.GetComponent<MeshRenderer>().enabled = true;
            ChAniLeft.GetComponent<MeshRenderer>().enabled = false;
        }

        // Past the right limit: mirror of the left case, enabling Move_left and the left mesh.
        if (playerX > 3.5f) {
            GameObject bumpFxInstant = Instantiate (bumpFx) as GameObject;
            bumpFxInstant.transform.position = new Vector3 (playerX, 1f, playerZ);

            string lifetxt = life.guiText.text;
            int lifeint = 0;
            int.TryParse (lifetxt, out lifeint);

            lifeint -= 1;

            life.guiText.text = lifeint.ToString ();

            // ------------------------------------
            // Item[4]을 사용할 경우 (몸체 붙이기)
            // ------------------------------------
            GUIText ItemUsed = GameObject.Find ("ItemUsed").guiText;

            GameObject[] EggObjCount = GameObject.FindGameObjectsWithTag ("egg");

            if (ItemUsed.text == "0") {
                // 다쳐도 만들어진 몸체로 구별이 가지 않게
                if (EggObjCount.Length >= 1) {
                    GameObject eggCrackFxInstant = Instantiate (eggCrackFx) as GameObject;
                    float tailX = tail.transform.position.x;
                    float tailZ = tail.transform.position.z;

                    eggCrackFxInstant.transform.position = new Vector3 (tailX, 1f, tailZ);
                }

                GameObject[] EggObj = GameObject.FindGameObjectsWithTag ("egg");
                foreach (GameObject EggObj1 in EggObj) {
                    Destroy(EggObj1);
                }
            }

            GUIText EggComboCount = GameObject.Find ("EggComboCount").guiText;
            EggComboCount.guiText.text = "0";

            GameObject obj1 = GameObject.Find ("L_Combo_count").gameObject;
            obj1.GetComponent<UILabel> ().enabled = false;

            player.GetComponent<Move_up>().enabled = false;
            player.GetComponent<Move_down>().enabled = false;
            player.GetComponent<Move_right>().enabled = false;
            player.GetComponent<Move_left>().enabled = true;

            // 방향에 따른 State 바꾸기 MeshRenderer
            ChAniUp.GetComponent<MeshRenderer>().enabled = false;
            ChAniDown.GetComponent<MeshRenderer>().enabled = false;
            ChAniRight.GetComponent<MeshRenderer>().enabled = false;
            ChAniLeft.GetComponent<MeshRenderer>().enabled = true;
        }

        // Past the far z limit, the player is turned to Move_down and the down mesh.
        if (playerZ > 15.5f) {
            GameObject bumpFxInstant = Instantiate (bumpFx) as GameObject;
            bumpFxInstant.transform.position = new Vector3 (playerX, 1f, playerZ);

            string lifetxt = life.guiText.text;
            int lifeint = 0;
            int.TryParse (lifetxt, out lifeint);

            lifeint -= 1;

            life.guiText.text = lifeint.ToString ();

            // ------------------------------------
            // Item[4]을 사용할 경우 (몸체 붙이기)
            // ------------------------------------
            GUIText ItemUsed = GameObject.Find ("ItemUsed").guiText;

            GameObject[] EggObjCount = GameObject.FindGameObjectsWithTag ("egg");

            if (ItemUsed.text == "0") {
                // 다쳐도 만들어진 몸체로 구별이 가지 않게
                if (EggObjCount.Length >= 1) {
                    GameObject eggCrackFxInstant = Instantiate (eggCrackFx) as GameObject;
                    float tailX = tail.transform.position.x;
                    float tailZ = tail.transform.position.z;

                    eggCrackFxInstant.transform.position = new Vector3 (tailX, 1f, tailZ);
                }

                GameObject[] EggObj = GameObject.FindGameObjectsWithTag ("egg");
                foreach (GameObject EggObj1 in EggObj) {
                    Destroy(EggObj1);
                }
            }

            GUIText EggComboCount = GameObject.Find ("EggComboCount").guiText;
            EggComboCount.guiText.text = "0";

            GameObject obj1 = GameObject.Find ("L_Combo_count").gameObject;
            obj1.GetComponent<UILabel> ().enabled = false;

            player.GetComponent<Move_up>().enabled = false;
            player.GetComponent<Move_down>().enabled = true;
            player.GetComponent<Move_right>().enabled = false;
            player.GetComponent<Move_left>().enabled = false;

            // 방향에 따른 State 바꾸기 MeshRenderer
            ChAniUp.GetComponent<MeshRenderer>().enabled = false;
            ChAniDown.GetComponent<MeshRenderer>().enabled = true;
            ChAniRight.GetComponent<MeshRenderer>().enabled = false;
            ChAniLeft.GetComponent<MeshRenderer>().enabled = false;
        }

        // Past the near z limit, the player is turned to Move_up. This branch runs last, so when
        // it fires together with an x crossing, its mover choice is the one that stays.
        if (playerZ < 6.5f) {
            GameObject bumpFxInstant = Instantiate (bumpFx) as GameObject;
            bumpFxInstant.transform.position = new Vector3 (playerX, 1f, playerZ);

            string lifetxt = life.guiText.text;
            int lifeint = 0;
            int.TryParse (lifetxt, out lifeint);

            lifeint -= 1;

            life.guiText.text = lifeint.ToString ();

            // ------------------------------------
            // Item[4]을 사용할 경우 (몸체 붙이기)
            // ------------------------------------
            GUIText ItemUsed = GameObject.Find ("ItemUsed").guiText;

            GameObject[] EggObjCount = GameObject.FindGameObjectsWithTag ("egg");

            if (ItemUsed.text == "0") {
                // 다쳐도 만들어진 몸체로 구별이 가지 않게
                if (EggObjCount.Length >= 1) {
                    GameObject eggCrackFxInstant = Instantiate (eggCrackFx) as GameObject;
                    float tailX = tail.transform.position.x;
                    float tailZ = tail.transform.position.z;

                    eggCrackFxInstant.transform.position = new Vector3 (tailX, 1f, tailZ);
                }

                GameObject[] EggObj = GameObject.FindGameObjectsWithTag ("egg");
                foreach (GameObject EggObj1 in EggObj) {
                    Destroy(EggObj1);
                }
            }

            GUIText EggComboCount = GameObject.Find ("EggComboCount").guiText;
            EggComboCount.guiText.text = "0";

            GameObject obj1 = GameObject.Find("L_Combo_count").gameObject;
            obj1.GetComponent<UILabel> ().enabled = false;

            player.GetComponent<Move_up>().enabled = true;
            player.GetComponent<Move_down>().enabled = false;
            player.GetComponent<Move_right>().enabled = false;
            player.GetComponent<Move_left>().enabled = false;

            // 방향에 따른 State 바꾸기 MeshRenderer
            ChAniUp.GetComponent<MeshRenderer>().enabled = true;
            ChAniDown.GetComponent<MeshRenderer>().enabled = false;
            ChAniRight.GetComponent<MeshRenderer>().enabled = false;
            ChAniLeft.GetComponent<MeshRenderer>().enabled = false;
        }
	}
}
