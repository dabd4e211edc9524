using UnityEngine;

public class GameControlScript : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}




	/// <summary>
	/// Debug buttons set the shared life values to zero directly, bypassing the damage handling in
	/// LoseLife.
	/// </summary>
	void OnGUI()
	{

		#region #checker
		if(GUI.Button(new Rect(Screen.width/2+150,Screen.height/2+100,50,20),"Win"))
		{
			GameConstants.enemyLife=0;
		}
		
		if(GUI.Button(new Rect(Screen.width/2+150,Screen.height/2+130,50,20),"Loss"))
		{
			GameConstants.playerLife=0;
		}
		#endregion
	}
}
