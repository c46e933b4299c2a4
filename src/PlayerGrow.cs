using UnityEngine;

public class PlayerGrow : MonoBehaviour
{
    public float HP_max;
    public float ACK;
    public float Fang;
    public float HP_base;
    public float ACK_base;
    public float Fang_base;
    public int PlayerLevel;
    public int HuntCount;

    /// <summary>
    /// Runs after the Awake that loaded the hero's keys into the shared ones.
    /// </summary>
    void Start()
    {
        Init_Player();
    }

    //重新开始，刷新数值
    public void Init_Player()
    {
        // The shared keys are missing after a save, and then the current values stay.
        if (PlayerPrefs.HasKey("HP_max"))
        {
            HP_max = PlayerPrefs.GetFloat("HP_max");
        }
        if (PlayerPrefs.HasKey("ACK"))
        {
            ACK = PlayerPrefs.GetFloat("ACK");
        }
        if (PlayerPrefs.HasKey("Fang"))
        {
            Fang = PlayerPrefs.GetFloat("Fang");
        }
        if (PlayerPrefs.HasKey("Level"))
        {
            PlayerLevel = PlayerPrefs.GetInt("Level");
        }
        HuntCount = 0;
    }
}
