using UnityEngine;

/// <summary>
/// Counts the UILabel on this object up from 0 to endingValue over countingTime seconds.
/// </summary>
public class NGUICountingLabelScript : MonoBehaviour {

	public int endingValue;
	public float countingTime = 1f;

	private float elapsedTime;
	private UILabel label;

	void Awake () {
		label = GetComponent<UILabel>();
	}

	void Update () {
		if (elapsedTime < countingTime) {
			elapsedTime = Mathf.Min(elapsedTime + Time.deltaTime, countingTime);
			label.text = "" + (int)(endingValue * elapsedTime / countingTime);
		}
	}
}
