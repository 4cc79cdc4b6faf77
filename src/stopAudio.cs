using UnityEngine;
/// <summary>
/// Makes sure an AudioSource is on the object, so the audio shortcut in Start has something to
/// stop.
/// </summary>
[RequireComponent(typeof(AudioSource))]

public class stopAudio : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		audio.Stop();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
