// Stand-in for NGUI, Unity's UI add-on (not NGUI itself): the two widgets the scripts use. NGUI's
// camera sends OnClick to the tapped object; here the example host sends it.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text { get; set; } = "";
}

public class UISlider : MonoBehaviour {
	public float sliderValue { get; set; }
}
