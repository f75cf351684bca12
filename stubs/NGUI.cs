// Stand-in for the NGUI widgets that the scripts use: a label's text, a button (its collider sits
// on its object) and a progress bar's value.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UIButton : MonoBehaviour
{
}

public class UIProgressBar : MonoBehaviour
{
	public float value;
}
