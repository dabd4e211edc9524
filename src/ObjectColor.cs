/*
 * Recolors the material at static index x, which all instances share, and reports the main
 * material's color to a ColorPicker.
 */
using UnityEngine;

public class ObjectColor : MonoBehaviour {


		static public int x;

	private void OnSetColor (Color color) {
				var materials = GetComponent<Renderer> ().materials;
				materials [x].color = color;
				// The materials getter returns a copy, so the edited array must be assigned back.
				GetComponent<Renderer> ().materials = materials;
		}

	
		private void OnGetColor (ColorPicker picker) {
				
				picker.NotifyColor (GetComponent<Renderer> ().material.color);
		}
}
