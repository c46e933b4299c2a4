/*
 * Activates the character object named by the saved "Player" preference, switches between the two
 * UI roots, then asks the tagged player to load its saved data.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CameraTest : MonoBehaviour
{
    public GameObject[] Player;
    public GameObject NormalUi;
    public GameObject ZSQUi;
    void Awake()
    {
        // FindWithTag only returns active objects, so activating the chosen entry first is what
        // lets the next line find it.
        PlayerCreate();
        GameObject.FindWithTag("Player").GetComponent<PlayerDataSaveAndLoad>().PlayerDataLoad();

       
    }
    public void PlayerCreate()
    {
        if (PlayerPrefs.GetString("Player")=="ZYF")
        {
            Player[0].SetActive(true);
        }
        if (PlayerPrefs.GetString("Player") == "ZXX")
        {
            Player[1].SetActive(true);
        }
        if (PlayerPrefs.GetString("Player") == "ZYD")
        {
            Player[2].SetActive(true);
        }
        if (PlayerPrefs.GetString("Player") == "ZXB")
        {
            Player[3].SetActive(true);
        }
        if (PlayerPrefs.GetString("Player") == "ZDL")
        {
            Player[4].SetActive(true);
        }
        if (PlayerPrefs.GetString("Player") == "ZGL")
        {
            Player[5].SetActive(true);
        }
        if (PlayerPrefs.GetString("Player") == "ZDC")
        {
            Player[6].SetActive(true);
        }
        // The else pairs only with this last check, so every other stored value, including one
        // matching none of the names, shows NormalUi and hides ZSQUi.
        if (PlayerPrefs.GetString("Player") == "ZSQ")
        {
            Player[7].SetActive(true);
            NormalUi.SetActive(false);
            ZSQUi.SetActive(true);
        }
        else
        {
           NormalUi.SetActive(true);
           ZSQUi.SetActive(false);
        }
     }
}
