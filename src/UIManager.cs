/*
 * Connects the in-game UI to the player, spawner, boss and money objects, which it finds by tag on
 * each use. Awake hides the panels and picks the button icons for the player in the scene. Update
 * refreshes the stats panel each frame and recomputes the level-up cost. LevelUp relies on that
 * cost, so it is only current once Update has run for the present level. The pause, restart, menu
 * and save handlers change time scale and reset or persist state through other components.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class UIManager : MonoBehaviour
{
    public GameObject PauseMenu;
    public Text SaveTips;
    public Button attack;
    public Button skill1;
    public Button skill2;
    public Button super;
    [Header("普攻图标")]
    public Sprite[] ack;
    [Header("技能1图标")]
    public Sprite[] sk1;
    [Header("技能2图标")]
    public Sprite[] sk2;
    [Header("必杀图标")]
    public Sprite[] sup;
    [Header("角色面板")]
    public GameObject PlayerData;
    public Image PlayerImage;
    public Sprite[] PlayerSprite;


    public Text HPdata;
    public Text ACKdata;
    public Text FYLdata;
    public Text HPbase;
    public Text ACKbase;
    public Text FYLbase;
    [Header("角色等阶")]
    public Text Level;
    /// <summary>
    /// Derived in Update from the level; a level of 3 costs (3+1)*10 = 40 power.
    /// </summary>
    public int NeedPower;
    /// <summary>
    /// Derived in Update from the level; a level of 3 costs (3+1)*25 = 100 money.
    /// </summary>
    public int NeedMoney;

    void Awake()
    {

        PlayerData.SetActive(false);
        // Pause menu and skill buttons are only set up in the scene named "Game".
        if(SceneManager.GetActiveScene().name == "Game")
        {
            PauseMenu.SetActive(false);

            // The player object's name selects the icon set: "ZXB" uses index 0 and "ZDL" index 1.
            // Any other name keeps the sprites the buttons already have.
            if (GameObject.FindGameObjectWithTag("Player").name == "ZXB")
            {
                attack.image.sprite = ack[0];
                skill1.image.sprite = sk1[0];
                skill2.image.sprite = sk2[0];
                super.image.sprite = sup[0];

            }
            if (GameObject.FindGameObjectWithTag("Player").name == "ZDL")
            {
                attack.image.sprite = ack[1];
                skill1.image.sprite = sk1[1];
                skill2.image.sprite = sk2[1];
                super.image.sprite = sup[1];
            }
        }
    }

    void Update()
    {
        // Runs every frame, so the panel shows stats changed by LevelUp, Regame or anything else
        // without an explicit refresh.
        HPdata.text = "生命值：" + GameObject.FindWithTag("Player").GetComponent<PlayerGrow>().HP_max;
        ACKdata.text = "攻击力：" + GameObject.FindWithTag("Player").GetComponent<PlayerGrow>().ACK;
        FYLdata.text = "防御力：" + GameObject.FindWithTag("Player").GetComponent<PlayerGrow>().Fang;
        
        HPbase.text = "生命成长：" + GameObject.FindWithTag("Player").GetComponent<PlayerGrow>().HP_base;
        ACKbase.text = "攻击成长：" + GameObject.FindWithTag("Player").GetComponent<PlayerGrow>().ACK_base;
        FYLbase.text = "防御成长：" + GameObject.FindWithTag("Player").GetComponent<PlayerGrow>().Fang_base;
        // Cost grows linearly with the next level, so it must be recomputed after each level
        // change before LevelUp is called.
        NeedPower = (GameObject.FindWithTag("Player").GetComponent<PlayerGrow>().PlayerLevel + 1) * 10;
        NeedMoney = (GameObject.FindWithTag("Player").GetComponent<PlayerGrow>().PlayerLevel + 1) * 25;
        Level.text = GameObject.FindWithTag("Player").GetComponent<PlayerGrow>().PlayerLevel.ToString();
    }

    public void OpenPlayerData()
    {
        // An unrecognised or empty saved name leaves k at 0, showing the first sprite.
        int k =0;
        PlayerData.SetActive(true);
        if (PlayerPrefs.GetString("Player") == "ZYF")
        {
            k = 0;
        }
        else if (PlayerPrefs.GetString("Player") == "ZXX")
        {
            k = 1;
        }
        else if (PlayerPrefs.GetString("Player") == "ZYD")
        {
            k = 2;
        }
        else if (PlayerPrefs.GetString("Player") == "ZXB")
        {
            k = 3;
        }
        else if (PlayerPrefs.GetString("Player") == "ZDL")
        {
            k = 4;
        }
        else if (PlayerPrefs.GetString("Player") == "ZGL")
        {
            k = 5;
        }
        else if (PlayerPrefs.GetString("Player") == "ZDC")
        {
            k = 6;
        }
        else if (PlayerPrefs.GetString("Player") == "ZSQ")
        {
            k = 7;
        }
        // PlayerSprite needs at least eight entries in the order of the names above.
        PlayerImage.sprite = PlayerSprite[k];

    }
    public void CloasePlayerData()
    {
        PlayerData.SetActive(false);
    }
    
    public void Quit()
    {
        Application.Quit();
    }
    public void Pause()
    {
        PauseMenu.SetActive(true);
        // A time scale of 0 freezes time-scaled gameplay until Back restores it to 1.
        Time.timeScale = 0;

        // Clears any earlier save message so it isn't shown on a new pause.
        SaveTips.text = null;
    }
    public void Back()
    {
        PauseMenu.SetActive(false);
        Time.timeScale = 1;

    }
    public void Menu()
    {

        // Regame ends by calling Back, so time scale is 1 again before the hall scene loads.
        Regame();
        SceneManager.LoadScene("GameHall");


    }
    public void Regame()
    {

        // The boss is optional; enemies are destroyed rather than reset, and the spawner then
        // starts again.
        if(GameObject.FindGameObjectWithTag("Boss"))
        {
            GameObject.FindGameObjectWithTag("Boss").GetComponent<BossBehavior>().Init_Boss();
        }
        foreach (GameObject e in GameObject.FindGameObjectsWithTag("enemy"))
        {
            Destroy(e);
        }
        GameObject.FindGameObjectWithTag("Wuqi").GetComponent<SkillManager>().Init_Attack();
        GameObject.FindGameObjectWithTag("EnemyManager").GetComponent<create>().Init_Create();
        GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerGrow>().Init_Player();
        Back();
    }
    public void Save()
    {
        // Level and the three stats go to PlayerPrefs; map, money and the player's own data are
        // saved by their components.
        PlayerPrefs.SetInt("Level", GameObject.FindWithTag("Player").GetComponent<PlayerGrow>().PlayerLevel);
        PlayerPrefs.SetFloat("HP_max", GameObject.FindWithTag("Player").GetComponent<PlayerGrow>().HP_max);
        PlayerPrefs.SetFloat("ACK", GameObject.FindWithTag("Player").GetComponent<PlayerGrow>().ACK);
        PlayerPrefs.SetFloat("Fang", GameObject.FindWithTag("Player").GetComponent<PlayerGrow>().Fang);

        GameObject.FindWithTag("EnemyManager").GetComponent<create>().SaveMap();
        GameObject.FindWithTag("MainCamera").GetComponent<MoneyManager>().SaveMoney();

        SaveTips.text = "保存成功！";
        GameObject.FindWithTag("Player").GetComponent<PlayerDataSaveAndLoad>().PlayerDataSave();
    }

    public void LevelUp()
    {
        // Level is capped at 15, and both power and money must cover the whole cost before
        // anything is spent.
        if (GameObject.FindWithTag("Player").GetComponent<PlayerGrow>().PlayerLevel < 15
            && GameObject.FindWithTag("MainCamera").GetComponent<MoneyManager>().power >= NeedPower 
            && GameObject.FindWithTag("MainCamera").GetComponent<MoneyManager>().money >= NeedMoney)
        {
            GameObject.FindWithTag("MainCamera").GetComponent<MoneyManager>().power -= NeedPower;
            GameObject.FindWithTag("MainCamera").GetComponent<MoneyManager>().money -= NeedMoney;
            GameObject.FindWithTag("Player").GetComponent<PlayerGrow>().PlayerLevel += 1;
            // Each level adds 30 HP per point of HP growth and 5 attack or defence per point of
            // their growth; HP_base 2 adds 60 max HP.
            GameObject.FindWithTag("Player").GetComponent<PlayerGrow>().HP_max += 30*GameObject.FindWithTag("Player").GetComponent<PlayerGrow>().HP_base;
            GameObject.FindWithTag("Player").GetComponent<PlayerGrow>().ACK += 5 * GameObject.FindWithTag("Player").GetComponent<PlayerGrow>().ACK_base;
            GameObject.FindWithTag("Player").GetComponent<PlayerGrow>().Fang += 5 * GameObject.FindWithTag("Player").GetComponent<PlayerGrow>().Fang_base;
        }
    }

}
