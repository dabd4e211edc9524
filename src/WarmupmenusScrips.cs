/*
 * Plays a walk-in before the match. The player is moved to a start point, waits time seconds,
 * walks to finalPostion, then returns to its saved spot. The enemy then does the same, waiting
 * time2. After that the AI is set idle and asked to decide, and this object disables itself. The
 * static warmingup flag becomes true when the sequence finishes or is skipped. skipWarmup zeroes
 * both waits and multiplies speed.
 */
using UnityEngine;

public class WarmupmenusScrips : MonoBehaviour {
	public GameObject Player;

    public GameObject enemy;

    public Transform initainlPostion;

    public Transform finalPostion;

    public Transform enemyStartPosition;

    public float time = 7.23f;

    public float time2 = 7.1f;

    public Vector3 playerPosition;
	public Vector3 enemyPosition;

    public float speed;

    public Animator anim;
	public Animator enemyAnim;
    /// <summary>
    /// Shared by all instances; reset to false in Awake and set true when the enemy arrives or
    /// skipWarmup runs.
    /// </summary>
    public static bool warmingup = false;

    public bool playerWarmup;

    public bool enemywarmup;

	public bool enemyReset;
	// Use this for initialization

    void Awake()
    { 
        warmingup = false;
        // On level 1 skipWarmup runs here, before Start assigns enemyAnim. The MapLevelNo > 1
        // guard inside skipWarmup keeps it from touching enemyAnim on this path.
        if (GameConstants.MapLevelNo == 1)
        {
            skipWarmup();
        }
    }
	void Start () {
		enemy = GameObject.FindGameObjectWithTag ("OponentTeam");
		Player = GameObject.FindGameObjectWithTag ("MyPlayer");

        anim = Player.gameObject.GetComponent<Animator>();
        // The enemy's Animator is taken from its child at index 2.
        enemyAnim = enemy.transform.GetChild(2).GetComponent<Animator>();
        if (!Player)
        {
            InvokeRepeating("findPlayer", 1f, 1f);
        }
        if (Player)
        {
            playerPosition = Player.transform.position;
            // The player's scene position is saved so it can be restored after the walk-in.
            Player.transform.position = initainlPostion.transform.position;
        }
        if (!enemy)
        {
            InvokeRepeating("FindEnemy", 1f, 1f);
        }
      

	}

    /// <summary>
    /// Runs once, when the enemy phase begins; it saves the enemy's position for later, and
    /// enemyReset stops it from running again.
    /// </summary>
    void setEnemyPosittion()
    {
        enemyPosition = enemy.transform.position;
        enemy.transform.position = enemyStartPosition.transform.position;
        enemyReset = true;
    }
    void FindEnemy()
    {

        if(!enemy)
        {
            enemy = GameObject.FindGameObjectWithTag("OponentTeam");
        }
        else
        {
            CancelInvoke("FindEnemy");
        }
    }
    
    void FixedUpdate()
    {
        if (!playerWarmup)
        {
            // Being within 1 unit of finalPostion counts as arrival. MoveTowards moves at most
            // speed/2 units per fixed step, so speed 0.1 gives 0.05 units.
            if (Vector3.Distance(Player.transform.position, finalPostion.position) > 1f)
            {

                if (time < 0)
                {
                    anim.SetBool("walkIdle", true);
                    Player.transform.position = Vector3.MoveTowards(Player.transform.position, finalPostion.position, speed / 2);

                }
                else
                {
                    time -= Time.deltaTime;
                }
            }
            else
            {
                // On arrival the LevelManager gets a ResetPlayer message, the player jumps back to
                // its saved spot and the enemy phase starts. playerWarmup keeps this branch from
                // running again.
                GameObject.FindGameObjectWithTag("LevelManager").SendMessage("ResetPlayer");
                Player.transform.position = playerPosition;

                anim.SetBool("walkIdle", false);
                enemywarmup = true;
                playerWarmup = true;
            }
               
        }
        if (enemywarmup)
        {
			if (!enemyReset) {
				setEnemyPosittion ();
			}

            // The enemy stops at 1.8 units from finalPostion, a wider margin than the player's 1.
            if (Vector3.Distance(enemy.transform.position, finalPostion.position) > 1.8f)
            {
                if (time2 < 0)
                {

                    enemyAnim.SetBool("walkIdle", true);
                    enemy.transform.position = Vector3.MoveTowards(enemy.transform.position, finalPostion.position, speed / 2);

                }
                else
                {
                    time2 -= Time.deltaTime;		
                }
            }
            else
            {

                // The enemy returns to its saved position, and the AI state is forced to idle
                // before MakeDecisions runs. Disabling this object ends further FixedUpdate calls.
                warmingup = true;
                enemy.transform.position = enemyPosition;
                Ai_MonsterScript.enemyCurrentState = Ai_MonsterScript.enemyState.idle;
                enemyAnim.SetBool("walkIdle", false);
                enemy.GetComponent<Ai_MonsterScript>().MakeDecisions();

                gameObject.SetActive(false);

            }
        }
    }

    /// <summary>
    /// Polled each second until an object tagged MyPlayer exists, then it cancels its own repeat.
    /// </summary>
    void findPlayer()
    {
        if(!Player)
        {
            Player = GameObject.FindGameObjectWithTag("MyPlayer");
        }
        else
        {
            CancelInvoke("findPlayer");
        }
    }

    public void skipWarmup()
    {
        // A time of 0 is not below 0, so one fixed step still subtracts deltaTime before the walk
        // starts.
        time = 0;
        time2 = 0;
        warmingup = true;
        // The large multiplier makes each MoveTowards step cover the whole distance. For example,
        // speed 0.1 becomes 10000, a 5000-unit step.
        speed = speed * 100000;

        if (GameConstants.MapLevelNo > 1)
        {
            enemyAnim.SetFloat("BlendValue", 0.5f);
            enemyAnim.SetBool("entry", false);
        }

    } 
}
