using UnityEngine;

/// <summary>
/// The gym's fighter preview: spawns a copy of GameConstants.myPlayer at this object's position, as
/// its own root, so the gym menu destroys it separately.
/// </summary>
public class SelectEnemyPlayer_Monster : MonoBehaviour {

	public static SelectEnemyPlayer_Monster Share;

	public GameObject myPlayer;

	void Awake () {
		Share = this;
	}

	void Start () {
		myPlayer = Instantiate(GameConstants.myPlayer, transform.position, transform.rotation);
	}
}
