using UnityEngine;
using System.Collections;

/// <summary>
/// The player's life and stamina, the mirror of Ai_MonsterScript's: stamina regenerates, punches
/// cost it, enemy punches take life through Damage, and at 0 life the player is knocked out.
/// </summary>
public class player_MonsterStatus : MonoBehaviour
{
	//the opponent, read by player_MonsterCombat and Monster_Movement in their Start
	public GameObject enemy;

	//Player Stats
	public float stamina = 100f;
	public int staminaRecuperationFactor = 10;
	private bool canRegenerateStamina = true;

	public Material woundMaterial;


	void Awake()
	{
		// Found here, not in Start, so the other player scripts have it in their Start.
		enemy = GameObject.FindGameObjectWithTag ("OponentTeam");
	}

	void Start()
	{
		//Assign player stamina and life in game constants which will be shared with other scripts.
		GameConstants.playerStamina = stamina;
		GameConstants.playerLife = 100;
	}

	void Update()
	{
		RegenerateStamina ();
	}

	#region damage and stamina loss Player

	public void Damage(float amount)
	{
		// The enemy's punch counts as landed only when the player was not covered.
		if (!MonsterplayerAnimation.isCovered)
		{
			LevelManager.instance.AddSuccessfulHit ("enemy");
		}

		GameConstants.playerLife -= amount;		//takeHealth

		// Picks the wound texture by life band: below 20, below 50, below 75, or otherwise.
		if (GameConstants.playerLife < 20)
		{
			if (woundMaterial.mainTexture.name != "WoundLevel_3")
			{
				woundMaterial.mainTexture = Resources.Load("Textures/Wounds/WoundLevel_3") as Texture2D;
			}
		}
		else if (GameConstants.playerLife < 50)
		{
			if (woundMaterial.mainTexture.name != "WoundLevel_2")
			{
				woundMaterial.mainTexture = Resources.Load("Textures/Wounds/WoundLevel_2") as Texture2D;
			}
		}
		else if (GameConstants.playerLife < 75)
		{
			if (woundMaterial.mainTexture.name != "WoundLevel_1")
			{
				woundMaterial.mainTexture = Resources.Load("Textures/Wounds/WoundLevel_1") as Texture2D;
			}
		}
		else if (woundMaterial.mainTexture.name != "WoundLevel_0")
		{
			woundMaterial.mainTexture = Resources.Load("Textures/Wounds/WoundLevel_0") as Texture2D;
		}

		if (GameConstants.playerLife <= 0)
		{
			GameConstants.playerLife = 0;
			gameObject.SendMessage ("Dead");
		}
	}

	public void Dead()
	{
		StartCoroutine (LevelManager.instance.KO ("player"));
		LevelManager.cameraState = LevelManager.GameCameraState.OWN_DEATH;	//changeCamera
		enemy.SendMessage ("Victory");
	}

	public void RegenerateStamina()
	{
		if (canRegenerateStamina)
		{
			stamina += Time.deltaTime * staminaRecuperationFactor;
			stamina = Mathf.Clamp (stamina, 0, 100);
			GameConstants.playerStamina = stamina;
		}
	}

	public IEnumerator LoseStamina(float amount)
	{
		// PLAYER_STAMINA_VALUE (the gym's stamina) reduces the cost, as ENEMY_STAMINA_VALUE does
		// for the AI.
		amount = amount * (100 - GameConstants.PLAYER_STAMINA_VALUE) / 100;
		stamina -= amount;
		GameConstants.playerStamina = stamina;

		// Below zero the player sits at 0 stamina with regeneration blocked for 3 seconds.
		if (stamina < 0)
		{
			stamina = 0;
			GameConstants.playerStamina = stamina;
			canRegenerateStamina = false;
			yield return new WaitForSeconds (3);
			canRegenerateStamina = true;
		}
	}
	#endregion
}
