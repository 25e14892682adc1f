// Stand-in for NGUI's widgets: the fields that the scripts in src/ read and set, nothing drawn.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text;
}

public class UIButton : MonoBehaviour {
	public bool isEnabled = true;
}
