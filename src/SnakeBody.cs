using UnityEngine;

/// <summary>
/// A tail segment. The pickups spawn it at its leader's position and set goLeader; while enabled it
/// keeps followDistance behind the leader, moving only when the leader is farther away than that.
/// A destroyed leader reads as null, and crack_egg then cracks the segment.
/// </summary>
public class SnakeBody : MonoBehaviour {

	public GameObject goLeader;
	float followDistance = 0.8f;

	// Update is called once per frame
	void Update () {
		if (goLeader == null) {
			return;
		}
		Vector3 leaderPosition = goLeader.transform.position;
		float distance = Vector3.Distance (leaderPosition, transform.position);
		if (distance > followDistance) {
			// Pulled along the line to the leader until it is followDistance behind.
			Vector3 behind = transform.position - leaderPosition;
			transform.position = leaderPosition + behind * (followDistance / distance);
		}
	}
}
