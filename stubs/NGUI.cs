// Stand-in for NGUI 2 (the UI toolkit): the widgets' called members only; nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

// a text field: the host types into it, then its submit message goes to the receiver (or its own object)
public class UIInput : MonoBehaviour
{
	public string text = "";
	public GameObject eventReceiver;
	public string functionName = "OnSubmit";
}

public class UIScrollBar : MonoBehaviour
{
	/// <summary>
	/// A plain field here; NGUI's scrollValue clamps to 0..1 and raises its change event.
	/// </summary>
	public float scrollValue;
}

public class UITexture : MonoBehaviour
{
	public Texture mainTexture;
}
