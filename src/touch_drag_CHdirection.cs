/*
 * Turns a dragged controller knob into one of four headings for a target. Each frame the knob's
 * local x and y are tested against eight cases split along the axes and the diagonals. Up is
 * chosen when y is positive and at least as large as x in size, right when x is positive and
 * dominates, and so on. A match snaps the target's cross-axis coordinate to a whole number, turns
 * the collider and enables only the matching mover and mesh. It then recentres the knob, hides it
 * for 0.2 s and flashes a sign at the touch point.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

// 컨트롤러 방향 조정

public class touch_drag_CHdirection : MonoBehaviour {

    /// <summary>
    /// The knob; its localPosition is the drag offset from centre, and it is put back at the origin
    /// after every turn.
    /// </summary>
    public GameObject box;
    /// <summary>
    /// Must carry Move_up, Move_down, Move_left and Move_right; each case leaves exactly one of
    /// them enabled.
    /// </summary>
    public GameObject target;
    /// <summary>
    /// Only its yaw is set: 180 for up, -90 for right, 0 for down and 90 for left.
    /// </summary>
    public GameObject collider;

    // 방향에 따른 State 바꾸기 MeshRenderer
    public GameObject ChAniDown;
    public GameObject ChAniLeft;
    public GameObject ChAniRight;
    public GameObject ChAniUp;

    // 방향 사인 터치 후 변경
    public GameObject WaySignUp;
    public GameObject WaySignDown;
    public GameObject WaySignLeft;
    public GameObject WaySignRight;


    // Use this for initialization
    void Start () {
        // The origin matches none of the eight cases, so no turn happens until the knob is
        // dragged.
        box.transform.localPosition = new Vector3 (0f, 0f, 0f);

    }

    // Update is called once per frame
    void Update () {
        // x,y 값을찾아낼 수 있다
        float x = box.transform.localPosition.x;
        // The drag is read once. Every case tests this same x and y, so recentring the box inside
        // one case does not stop a later case that also matches.
        float y = box.transform.localPosition.y;

        // 특히 삼각함수로 정한 방향에 맞춰서 방향전향이 일어나게 한다. Mathf.round 이용하자

        if (x >= 0 & y > 0 & x / y <= 1) {
            // Up, right of centre: y positive and at least x. Example: knob at (0.3, 0.8) gives
            // 0.375 ≤ 1, so only this case matches.
            Debug.Log ("1 position");

            float x1 = target.transform.position.x;
            float y1 = target.transform.position.y;
            float z1 = target.transform.position.z;

            // Heading up moves along z, so x is rounded to a whole number: 2.4 becomes 2, 2.6
            // becomes 3. The rounded world x is written as localPosition.
            float x2 = Mathf.Round (x1);
            target.transform.localPosition = new Vector3 (x2, y1, z1);

            collider.transform.eulerAngles = new Vector3 (0f, 180f, 0f);
            // GetComponent returns null when a mover is missing, and setting enabled on it then
            // throws.
            target.GetComponent<Move_up>().enabled = true;
            target.GetComponent<Move_down>().enabled = false;
            target.GetComponent<Move_right>().enabled = false;
            target.GetComponent<Move_left>().enabled = false;

            // 방향에 따른 State 바꾸기 MeshRenderer
            ChAniUp.GetComponent<MeshRenderer>().enabled = true;
            ChAniDown.GetComponent<MeshRenderer>().enabled = false;
            ChAniRight.GetComponent<MeshRenderer>().enabled = false;
            ChAniLeft.GetComponent<MeshRenderer>().enabled = false;

            // 위치값 초기화
            box.transform.localPosition = new Vector3 (0f, 0f, 0f);
            // Each turn starts its own pair of timers, so a second turn within 0.2 s runs
            // alongside any still waiting.
            StartCoroutine (ControllerHide ());
            StartCoroutine (DirectionSignUp ());
        }

        // Right, upper half: x positive and at least y. With y = 0 the ratio is infinite and still
        // counts as at least 1. On the diagonal, for example (1, 1), both this case and the up
        // case match. This one runs later, so the target ends heading right while both signs
        // flash.
        if (x > 0 & y >= 0 & x / y >= 1) {
            Debug.Log ("2 position");

            float x1 = target.transform.position.x;
            float y1 = target.transform.position.y;
            float z1 = target.transform.position.z;

            // Heading along x, so z is the coordinate rounded to a whole number.
            float z2 = Mathf.Round (z1);
            target.transform.localPosition = new Vector3 (x1, y1, z2);

            collider.transform.eulerAngles = new Vector3 (0f, -90f, 0f);
            target.GetComponent<Move_up>().enabled = false;
            target.GetComponent<Move_down>().enabled = false;
            target.GetComponent<Move_right>().enabled = true;
            target.GetComponent<Move_left>().enabled = false;

            // 방향에 따른 State 바꾸기 MeshRenderer
            ChAniUp.GetComponent<MeshRenderer>().enabled = false;
            ChAniDown.GetComponent<MeshRenderer>().enabled = false;
            ChAniRight.GetComponent<MeshRenderer>().enabled = true;
            ChAniLeft.GetComponent<MeshRenderer>().enabled = false;

            // 위치값 초기화
            box.transform.localPosition = new Vector3 (0f, 0f, 0f);
            StartCoroutine (ControllerHide ());
            StartCoroutine (DirectionSignRight ());
        }

        // Right, lower half, using -y so the ratio stays positive. (0.5, 0) matches both this case
        // and the previous one, which set the same heading.
        if (x > 0 & y <= 0 & x / -y >= 1) {
            Debug.Log ("3 position");

            float x1 = target.transform.position.x;
            float y1 = target.transform.position.y;
            float z1 = target.transform.position.z;

            float z2 = Mathf.Round (z1);
            target.transform.localPosition = new Vector3 (x1, y1, z2);

            collider.transform.eulerAngles = new Vector3 (0f, -90f, 0f);
            target.GetComponent<Move_up>().enabled = false;
            target.GetComponent<Move_down>().enabled = false;
            target.GetComponent<Move_right>().enabled = true;
            target.GetComponent<Move_left>().enabled = false;

            // 방향에 따른 State 바꾸기 MeshRenderer
            ChAniUp.GetComponent<MeshRenderer>().enabled = false;
            ChAniDown.GetComponent<MeshRenderer>().enabled = false;
            ChAniRight.GetComponent<MeshRenderer>().enabled = true;
            ChAniLeft.GetComponent<MeshRenderer>().enabled = false;

            // 위치값 초기화
            box.transform.localPosition = new Vector3 (0f, 0f, 0f);
            StartCoroutine (ControllerHide ());
            StartCoroutine (DirectionSignRight ());
        }

        // Down, right of centre: y negative and at least x in size.
        if (x >= 0 & y < 0 & x / -y <= 1) {
            Debug.Log ("4 position");

            float x1 = target.transform.position.x;
            float y1 = target.transform.position.y;
            float z1 = target.transform.position.z;

            float x2 = Mathf.Round (x1);
            target.transform.localPosition = new Vector3 (x2, y1, z1);

            collider.transform.eulerAngles = new Vector3 (0f, 0f, 0f);
            target.GetComponent<Move_up>().enabled = false;
            target.GetComponent<Move_down>().enabled = true;
            target.GetComponent<Move_right>().enabled = false;
            target.GetComponent<Move_left>().enabled = false;

            // 방향에 따른 State 바꾸기 MeshRenderer
            ChAniUp.GetComponent<MeshRenderer>().enabled = false;
            ChAniDown.GetComponent<MeshRenderer>().enabled = true;
            ChAniRight.GetComponent<MeshRenderer>().enabled = false;
            ChAniLeft.GetComponent<MeshRenderer>().enabled = false;

            // 위치값 초기화
            box.transform.localPosition = new Vector3 (0f, 0f, 0f);
            StartCoroutine (ControllerHide ());
            // Both down cases flash the same sign; they differ only in which side of centre x
            // lies.
            StartCoroutine (DirectionSignDown ());
        }

        // Down, left of centre: both signs are flipped so the ratio compares sizes.
        if (x <= 0 & y < 0 & -x / -y <= 1) {
            Debug.Log ("5 position");

            float x1 = target.transform.position.x;
            float y1 = target.transform.position.y;
            float z1 = target.transform.position.z;

            float x2 = Mathf.Round (x1);
            target.transform.localPosition = new Vector3 (x2, y1, z1);

            collider.transform.eulerAngles = new Vector3 (0f, 0f, 0f);
            target.GetComponent<Move_up>().enabled = false;
            target.GetComponent<Move_down>().enabled = true;
            target.GetComponent<Move_right>().enabled = false;
            target.GetComponent<Move_left>().enabled = false;

            // 방향에 따른 State 바꾸기 MeshRenderer
            ChAniUp.GetComponent<MeshRenderer>().enabled = false;
            ChAniDown.GetComponent<MeshRenderer>().enabled = true;
            ChAniRight.GetComponent<MeshRenderer>().enabled = false;
            ChAniLeft.GetComponent<MeshRenderer>().enabled = false;

            // 위치값 초기화
            box.transform.localPosition = new Vector3 (0f, 0f, 0f);
            StartCoroutine (ControllerHide ());
            StartCoroutine (DirectionSignDown ());
        }

        // Left, lower half: x negative and at least y in size.
        if (x < 0 & y <= 0 & -x / -y >= 1) {
            Debug.Log ("6 position");

            float x1 = target.transform.position.x;
            float y1 = target.transform.position.y;
            float z1 = target.transform.position.z;

            // Heading left runs along x, so z is rounded.
            float z2 = Mathf.Round (z1);
            target.transform.localPosition = new Vector3 (x1, y1, z2);

            collider.transform.eulerAngles = new Vector3 (0f, 90f, 0f);
            target.GetComponent<Move_up>().enabled = false;
            target.GetComponent<Move_down>().enabled = false;
            target.GetComponent<Move_right>().enabled = false;
            target.GetComponent<Move_left>().enabled = true;

            // 방향에 따른 State 바꾸기 MeshRenderer
            ChAniUp.GetComponent<MeshRenderer>().enabled = false;
            ChAniDown.GetComponent<MeshRenderer>().enabled = false;
            ChAniRight.GetComponent<MeshRenderer>().enabled = false;
            ChAniLeft.GetComponent<MeshRenderer>().enabled = true;

            // 위치값 초기화
            box.transform.localPosition = new Vector3 (0f, 0f, 0f);
            StartCoroutine (ControllerHide ());
            StartCoroutine (DirectionSignLeft ());
        }

        // Left, upper half. On (-1, 1) this case and the next both match, and the up case, running
        // last, is the heading kept.
        if (x < 0 & y >= 0 & -x / y >= 1) {
            Debug.Log ("7 position");

            float x1 = target.transform.position.x;
            float y1 = target.transform.position.y;
            float z1 = target.transform.position.z;

            float z2 = Mathf.Round (z1);
            target.transform.localPosition = new Vector3 (x1, y1, z2);

            collider.transform.eulerAngles = new Vector3 (0f, 90f, 0f);
            target.GetComponent<Move_up>().enabled = false;
            target.GetComponent<Move_down>().enabled = false;
            target.GetComponent<Move_right>().enabled = false;
            target.GetComponent<Move_left>().enabled = true;

            // 방향에 따른 State 바꾸기 MeshRenderer
            ChAniUp.GetComponent<MeshRenderer>().enabled = false;
            ChAniDown.GetComponent<MeshRenderer>().enabled = false;
            ChAniRight.GetComponent<MeshRenderer>().enabled = false;
            ChAniLeft.GetComponent<MeshRenderer>().enabled = true;

            // 위치값 초기화
            box.transform.localPosition = new Vector3 (0f, 0f, 0f);
            StartCoroutine (ControllerHide ());
            StartCoroutine (DirectionSignLeft ());
        }

        // Up, left of centre; as the last test, its heading is kept when it ties with the left
        // case.
        if (x <= 0 & y > 0 & -x / y <= 1) {
            Debug.Log ("8 position");

            float x1 = target.transform.position.x;
            float y1 = target.transform.position.y;
            float z1 = target.transform.position.z;

            float x2 = Mathf.Round (x1);
            target.transform.localPosition = new Vector3 (x2, y1, z1);

            collider.transform.eulerAngles = new Vector3 (0f, 180f, 0f);
            target.GetComponent<Move_up>().enabled = true;
            target.GetComponent<Move_down>().enabled = false;
            target.GetComponent<Move_right>().enabled = false;
            target.GetComponent<Move_left>().enabled = false;

            // 방향에 따른 State 바꾸기 MeshRenderer
            ChAniUp.GetComponent<MeshRenderer>().enabled = true;
            ChAniDown.GetComponent<MeshRenderer>().enabled = false;
            ChAniRight.GetComponent<MeshRenderer>().enabled = false;
            ChAniLeft.GetComponent<MeshRenderer>().enabled = false;

            // 위치값 초기화
            box.transform.localPosition = new Vector3 (0f, 0f, 0f);
            StartCoroutine (ControllerHide ());
            StartCoroutine (DirectionSignUp ());
        }
    }

    /// <summary>
    /// Shows the up sign at the touch point for 0.2 s after an up turn; the three below do the same
    /// for the other ways.
    /// </summary>
    IEnumerator DirectionSignUp() {
        WaySignUp.SetActive (true);
        WaySignUp.transform.position = Camera.mainCamera.ScreenToWorldPoint (Input.mousePosition);

        // If this object is deactivated during the wait, Unity stops the coroutine and the sign
        // stays active.
        yield return new WaitForSeconds (0.2f);
        WaySignUp.SetActive (false);
    }

    IEnumerator DirectionSignDown() {
        WaySignDown.SetActive (true);
        WaySignDown.transform.position = Camera.mainCamera.ScreenToWorldPoint (Input.mousePosition);

        yield return new WaitForSeconds (0.2f);
        WaySignDown.SetActive (false);
    }

    IEnumerator DirectionSignLeft() {
        WaySignLeft.SetActive (true);
        WaySignLeft.transform.position = Camera.mainCamera.ScreenToWorldPoint (Input.mousePosition);

        yield return new WaitForSeconds (0.2f);
        WaySignLeft.SetActive (false);
    }

    IEnumerator DirectionSignRight() {
        WaySignRight.SetActive (true);
        WaySignRight.transform.position = Camera.mainCamera.ScreenToWorldPoint (Input.mousePosition);

        yield return new WaitForSeconds (0.2f);
        WaySignRight.SetActive (false);
    }

    /// <summary>
    /// Deactivates the knob for 0.2 s after a turn, then reactivates it at the origin it was
    /// already reset to.
    /// </summary>
    IEnumerator ControllerHide() {
        box.SetActive (false);

        yield return new WaitForSeconds (0.2f);
        box.SetActive (true);
    }
}
