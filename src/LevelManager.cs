/*
 * Each instance shows either the button or the lock image for level Num, judged against the
 * highest open level stored under "OpenLevel". NextLevel advances the map counter on the enemy
 * manager's create component, raises OpenLevel, returns the player to its start position and
 * clears its hunt count before reactivating spawning. Regame resets the boss, enemies, attack,
 * spawner and player.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelManager : MonoBehaviour
{
    public GameObject button;
    public GameObject lockImage;
    public int Num;
    private void Awake()
    {
        Debug.Log(PlayerPrefs.GetInt("OpenLevel"));
        // Level 1 is open before any level is cleared.
        int openLevel=PlayerPrefs.GetInt("OpenLevel",1);
        // Exactly one of the pair is shown: with openLevel 3, Num 3 shows the button and Num 4
        // shows the lock.
        button.SetActive(Num<=openLevel);
        lockImage.SetActive(Num>openLevel);
    }
    
    public void NextLevel()
    {
        // OpenLevel is stored as the new map number plus one. For example, map 2 becomes 3, so
        // OpenLevel is 4. A replayed level keeps a higher OpenLevel.
        GameObject.FindWithTag("EnemyManager").GetComponent<create>().nowMapNumber+=1;
        // This GetInt has no default, so an unset OpenLevel reads as 0 and the max takes the new
        // value.
        PlayerPrefs.SetInt("OpenLevel",Mathf.Max(PlayerPrefs.GetInt("OpenLevel"),GameObject.FindWithTag("EnemyManager").GetComponent<create>().nowMapNumber+1));
        GameObject.FindWithTag("Player").transform.position=GameObject.FindWithTag("Player").GetComponent<PlayerBehavior>().startposition;
        GameObject.FindWithTag("Player").GetComponent<PlayerGrow>().HuntCount=0;
        GameObject.FindGameObjectWithTag("EnemyManager").GetComponent<create>().isActive=true;
    }

    //重新开始，刷新数值
    public void Regame()
    {
        // The boss lookup is guarded because a scene may have none; the later lookups have no such
        // check.
        if(GameObject.FindGameObjectWithTag("Boss"))
        GameObject.FindGameObjectWithTag("Boss").GetComponent<BossBehavior>().Init_Boss();
        // Enemies are removed rather than reset, and Destroy takes effect at the end of the frame.
        foreach(GameObject temp in GameObject.FindGameObjectsWithTag("enemy"))
            Destroy(temp);
        GameObject.FindGameObjectWithTag("Wuqi").GetComponent<SkillManager>().Init_Attack();
        GameObject.FindGameObjectWithTag("EnemyManager").GetComponent<create>().Init_Create();
        GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerGrow>().Init_Player();
    }
}
