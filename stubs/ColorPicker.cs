// Replacement for the colour picker: reads its target's colour and sends it the colour picked.
using UnityEngine;

public class ColorPicker : MonoBehaviour {
	public GameObject target;
	public Color color = Color.white;

	void Start () {
		ReadTarget ();
	}

	/// <summary>
	/// The target answers OnGetColor by calling NotifyColor with its current colour.
	/// </summary>
	public void ReadTarget () {
		if (target != null)
			target.SendMessage ("OnGetColor", this);
	}

	public void NotifyColor (Color value) {
		color = value;
	}

	public void PickColor (Color value) {
		color = value;
		if (target != null)
			target.SendMessage ("OnSetColor", value);
	}
}
