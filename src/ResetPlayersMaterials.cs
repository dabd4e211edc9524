using UnityEngine;

public class ResetPlayersMaterials : MonoBehaviour {


	public Material ownPlayerBodyMarks;
	public Material enemyPlayerBodyMarks;

	// Use this for initialization
	void Start () {


		// Shared material assets keep runtime texture changes, so wounds restart at level 0 each
		// match.
		ownPlayerBodyMarks.mainTexture = Resources.Load ("Textures/Wounds/WoundLevel_0")as Texture2D;
		enemyPlayerBodyMarks.mainTexture =  Resources.Load ("Textures/Wounds/WoundLevel_0")as Texture2D;


		GameConstants.loadAllPlayerGymValues ();
	}
	
	// Update is called once per frame
	void Update () {
	}
}
