/*
 * Keeps the coin and diamond counts in fields, reads them from "Money" and "Power" at Start, and
 * writes them back only when SaveMoney is called. Update rewrites the labels every frame, pairing
 * each count with the amount UIManager reports as needed.
 */
using UnityEngine;
using UnityEngine.UI;

/**
 * 继承 MonoBehaviour类
 * 处理主界面和商店界面金币钻石显示相关逻辑，从UIManager类分离实现单一职责
 */
public class MoneyManager : MonoBehaviour
{
    public int money;          //金币数
    public int power;          //钻石数
    public Text moneyUi;       //左上角金币文本
    public Text moneyNeedUi;   //金币消耗文本
    public Text powerNeedUi;   //钻石消耗文本
    public GameObject Shop;    //商店界面
    public Text LotteryText;
    /**
     * 第一次Update之前调用。
     * Start用于初始化金币钻石数据。在脚本整个生命周期内它仅被调用一次。
     */
    void Start()
    {
        //现在使用本地文件+临时变量保存金币钻石数据
        //如果存在金币钻石记录文件则使用他更新money与power变量
        if (PlayerPrefs.HasKey("Money"))
        {
            // Without a saved key, the field keeps its Inspector value.
            money = PlayerPrefs.GetInt("Money");
        }
        if (PlayerPrefs.HasKey("Power"))
        {
            power = PlayerPrefs.GetInt("Power");
        }
    }

    /**
     * 这个函数在每一帧被执行。每帧调用它来更新游戏世界的状态是最常规的方式。
     */
    void Update()
    {
        //用变量money更新ui显示的值, 其他类乘法改变money数值被调用自动更新
        moneyUi.text = money.ToString();
        // The object named UIManager is looked up every frame, so it must exist in the scene; the
        // label reads, for example, "3/5".
        powerNeedUi.text = power.ToString() + "/" + GameObject.Find("UIManager").GetComponent<UIManager>().NeedPower;
        moneyNeedUi.text = money.ToString() + "/" + GameObject.Find("UIManager").GetComponent<UIManager>().NeedMoney;

    }
    /**
     * 保存金币钻石变化记录
     */
    public void SaveMoney()
    {
        // These unprefixed keys are the working keys that PlayerDataSaveAndLoad copies to and from
        // the per-character keys.
        PlayerPrefs.SetInt("Money", money);
        PlayerPrefs.SetInt("Power", power);
    }
}
