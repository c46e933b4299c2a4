using UnityEngine;

public class Enemy : MonoBehaviour
{
    public GameObject money;
    public GameObject Power;
    protected create m_spawn;

    public float enemyHP;
    public float enemyAck;
    public float enemyFang;
    

    float enemyHP_Base;
    float enemyAck_Base;
    float enemyFang_Base;

    float NowHp;

    public GameObject PopupDamage;

    private Animator anim;


    public void Init_Enemy()
    {
        Destroy(this.gameObject);
    }

    void Awake()
    {
        enemyHP_Base = 1.2f;
        enemyAck_Base = 1.4f;
        enemyFang_Base = 1.1f;


        anim = GetComponent<Animator>();

        // The stored map index is zero-based, so the level starts at 1. E.g. MapNum 2 gives HP
        // 100*3*1.2 = 360, attack 25.2 and fang 23.1.
        int mapLevel = PlayerPrefs.GetInt("MapNum", 0)+1;

        enemyHP = (100*mapLevel*enemyHP_Base);
        enemyAck = (6*mapLevel * enemyAck_Base);
        enemyFang = (7*mapLevel * enemyFang_Base);
    }

    // Update is called once per frame
    void Update()
    {
        if(enemyHP <= 0f)
        {
            enemyHP = 0f;
            // Keeps the object for one second while HP 0 drives the animator, and this repeats
            // each frame until removal.
            Destroy(gameObject, 1f);
        }
        anim.SetFloat("HP", enemyHP);
    }

    void OnDestroy()
    {
        // Runs on every destroy, including Init_Enemy and scene unload, so the counter drops even
        // without a kill.
        // During the unload the hero or EmManager may already be gone, and then nothing is counted.
        GameObject player = GameObject.FindWithTag("Player");
        GameObject manager = GameObject.Find("EmManager");
        if (player == null || manager == null)
        {
            return;
        }
        PlayerGrow playerGrow = player.GetComponent<PlayerGrow>();
        create spawner = manager.GetComponent<create>();
        spawner.m_EnemyCount--;
        // Clamped so extra destroys never leave the count negative.
        if (spawner.m_EnemyCount <= 0)
        {
            spawner.m_EnemyCount = 0;
        }
        // Rewards only when HP ran out: always a coin, plus a 20% chance of a power-up.
        if (enemyHP <= 0f)
        {
            playerGrow.HuntCount += 1;
            GameObject moneyA = Instantiate(money, transform.position, Quaternion.identity);
            Rigidbody2D moneyRB = moneyA.GetComponent<Rigidbody2D>();
            moneyRB.velocity = new Vector2(Random.Range(-2f, 2f), 1.5f);
            if (Random.Range(0f, 1f) <= 0.2f)
            {
                GameObject PowerA = Instantiate(Power, transform.position, Quaternion.identity);
                Rigidbody2D PowerRB = PowerA.GetComponent<Rigidbody2D>();
                PowerRB.velocity = new Vector2(Random.Range(-2f, 2f), 1.5f);
            }
            
        }
    }

    public void Init(create spawn, int count)
    {
        m_spawn = spawn;

        // Adds count to the spawner's live count, and each destroy later removes one.
        m_spawn.m_EnemyCount += count;
    }
}
