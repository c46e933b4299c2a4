/*
 * Button handlers record the selected character by writing a fixed name to "Player". Later scripts
 * use that name both to pick the character object and to prefix its saved keys. Delete clears that
 * character's prefixed keys, and Begin shows the loading screen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerChoose : MonoBehaviour
{
    public GameObject Load;//读取界面
    public void ZYF()
    {
        PlayerPrefs.SetString("Player", "ZYF");
    }
    public void ZXX()
    {
        PlayerPrefs.SetString("Player", "ZXX");
    }
    public void ZYD()
    {
        PlayerPrefs.SetString("Player", "ZYD");
    }
    public void ZXB()
    {
        PlayerPrefs.SetString("Player", "ZXB");
    }
    public void ZDL()
    {
        PlayerPrefs.SetString("Player", "ZDL");
    }
    public void ZGL()
    {
        PlayerPrefs.SetString("Player", "ZGL");
    }
    public void ZDC()
    {
        PlayerPrefs.SetString("Player", "ZDC");
    }
    public void ZSQ()
    {
        PlayerPrefs.SetString("Player", "ZSQ");
    }
    public void Delete()
    {
        // Removes the seven per-character keys that PlayerDataSaveAndLoad writes; the unprefixed
        // working keys are left unchanged.
        PlayerPrefs.DeleteKey(PlayerPrefs.GetString("Player") + "Money");
        PlayerPrefs.DeleteKey(PlayerPrefs.GetString("Player") + "Power");
        PlayerPrefs.DeleteKey(PlayerPrefs.GetString("Player") + "MapNum");
        PlayerPrefs.DeleteKey(PlayerPrefs.GetString("Player") + "HP_max");
        PlayerPrefs.DeleteKey(PlayerPrefs.GetString("Player") + "ACK");
        PlayerPrefs.DeleteKey(PlayerPrefs.GetString("Player") + "Fang");
        PlayerPrefs.DeleteKey(PlayerPrefs.GetString("Player") + "Level");
    }
    public void Begin()
    {
        // For the name "ZSQ", the loading screen is not shown, so that selection does not start
        // from here.
        if (PlayerPrefs.GetString("Player") == "ZSQ")
        {
            return;
        }
        Load.SetActive(true);
    }
}
