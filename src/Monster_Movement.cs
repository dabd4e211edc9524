/*
 * Moves and turns the player fighter during a bout. Each frame it turns the fighter toward the
 * enemy object taken from player_MonsterStatus. Public calls step the fighter forward or back, or
 * set it resting, and each writes the shared static player_MonsterCombat.playerCurrentState. The
 * forward calls also point the LevelManager camera at this fighter. Steps go through
 * CharacterController.Move scaled by Time.deltaTime, so they move the fighter only while they are
 * called every frame. Each call also sets MonsterplayerAnimation.walking, which that component
 * reads to pick walking or idle.
 */
using UnityEngine;

public class Monster_Movement : MonoBehaviour {
	
	private Vector3 attackPosition;
    private Vector3 defensePosition;
	private Vector3 restPosition;
	private Vector3 comboPosition;
	
    public float movSpeed = 0.3f;
    public int rotSpeed = 5;
    private bool isDead;
    private CharacterController controller;
    private Vector3 moveDirection = Vector3.zero;
    private Quaternion rotInitial;
    private GameObject enemy;
	private MonsterplayerAnimation playerAnimationScript;
	
    public void Start() {
        // The enemy is read only once here. If it is null at Start, Update skips the turn on every
        // frame.
        enemy = transform.GetComponent<player_MonsterStatus>().enemy;
        rotInitial = transform.rotation;
		
		playerAnimationScript = transform.GetComponent<MonsterplayerAnimation> ();
		
		restPosition = new Vector3(0,-0.22f,-2);
		attackPosition = new Vector3 (0,-0.22f, 0.8f);
		defensePosition = new Vector3 (0, -0.22f, 0);
		comboPosition = new Vector3 (0, -0.22f, 2);
    }
	
    public void Update() {
        if (!isDead) {
			
            controller = GetComponent<CharacterController>();
		
		
            if (enemy) {
                // With rotSpeed 5 at 60 fps, t is about 0.083, so the fighter closes about 8% of
                // the remaining angle each frame instead of snapping to face the enemy.
                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(enemy.transform.position - transform.position), rotSpeed*Time.deltaTime);
            }
        }
    }
	
	
    public void Offensive() {
	    player_MonsterCombat.playerCurrentState = player_MonsterCombat.playerState.offensive;
		LevelManager.cameraState = LevelManager.GameCameraState.OWN_FOCUS;
		controller = GetComponent<CharacterController>();
		// The local forward step becomes a world direction. Scaled by movSpeed 0.3, it gives 0.12
		// units per second, while Defensive's -1 gives 0.3 units per second backward.
		moveDirection = new Vector3(0 , 0,0.4f);
		moveDirection = transform.TransformDirection(moveDirection);
		moveDirection *= movSpeed;
		controller.Move(moveDirection * Time.deltaTime);
		playerAnimationScript.walking = true;
    }
	
	public void Defensive () {
		player_MonsterCombat.playerCurrentState = player_MonsterCombat.playerState.defensive;
		controller = GetComponent<CharacterController>();
		moveDirection = new Vector3(0 , 0,-1);
		moveDirection = transform.TransformDirection(moveDirection);
		moveDirection *= movSpeed;
		controller.Move(moveDirection * Time.deltaTime);
		playerAnimationScript.walking = true;
	}

	
	public void TakeBreath() {
		controller = GetComponent<CharacterController>();
		
		// Changes only the state and the walking flag. No movement is applied.
		player_MonsterCombat.playerCurrentState = player_MonsterCombat.playerState.breathing;
		playerAnimationScript.walking = false;
	}
	
	
	public void FightAgain() {
		
	}

	
	public void OffensiveCombo() {
	player_MonsterCombat.playerCurrentState = player_MonsterCombat.playerState.offensive;
		LevelManager.cameraState = LevelManager.GameCameraState.OWN_FOCUS;
		// Moves the transform directly toward a fixed world point, so the CharacterController's
		// collision is not used. t is deltaTime*20, about 0.33 at 60 fps; below 20 fps it reaches
		// 1 and the fighter lands on comboPosition at once.
		transform.position = Vector3.Lerp(transform.position, comboPosition, Time.deltaTime * 20f);
		playerAnimationScript.walking = true;
	}
	
	public void Dead() {
		isDead = true;
	}
}
