using UnityEngine;

/// <summary>
/// The spawner on EmManager: makes enemies at its own position while active and below its cap.
/// </summary>
public class create : MonoBehaviour
{
    public GameObject enemy;
    public int maxCount = 3;
    public float interval = 2;
    // In LevelMode spawning stops once the hero has killed this many.
    public int killTarget = 5;
    public int m_EnemyCount;
    public int nowMapNumber;
    public bool isActive = true;
    private float timer;

    void Start()
    {
        nowMapNumber = PlayerPrefs.GetInt("MapNum");
        Init_Create();
    }

    void Update()
    {
        if (PlayerPrefs.GetString("GameMode") == "LevelMode"
            && GameObject.FindWithTag("Player").GetComponent<PlayerGrow>().HuntCount >= killTarget)
        {
            isActive = false;
        }
        if (!isActive || m_EnemyCount >= maxCount)
        {
            return;
        }
        timer += Time.deltaTime;
        if (timer >= interval)
        {
            timer = 0;
            Instantiate(enemy, transform.position, Quaternion.identity).GetComponent<Enemy>().Init(this, 1);
        }
    }

    public void Init_Create()
    {
        m_EnemyCount = 0;
        timer = 0;
        isActive = true;
    }

    public void SaveMap()
    {
        PlayerPrefs.SetInt("MapNum", nowMapNumber);
    }
}
