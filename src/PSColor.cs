/*
 * Sets and reads the _TintColor of the particle system renderer's material, so a ColorPicker can
 * edit particle color.
 */
using UnityEngine;

public class PSColor : MonoBehaviour {

		private void OnSetColor (Color color) {
				GetComponent<ParticleSystem> ().GetComponent<Renderer> ().material.SetColor ("_TintColor", color);
		}

		private void OnGetColor (ColorPicker picker) {
				picker.NotifyColor (GetComponent<ParticleSystem> ().GetComponent<Renderer> ().material.GetColor ("_TintColor"));
		}
}
