/*
 * Activates the one character object whose slot matches the name saved under the "Player" key,
 * then loads that character's saved data into the shared working keys.
 */
using UnityEngine;

public class HallPlayerChoose : MonoBehaviour
{
    public GameObject[] Player;


    private void Awake()
    {
        // This must come first because FindWithTag only returns active objects, so the chosen
        // character has to be switched on before it is looked up.
        PlayerCreate();
        GameObject.FindWithTag("Player").GetComponent<PlayerDataSaveAndLoad>().PlayerDataLoad();
    }


    public void PlayerCreate()
    {
        // Each saved name maps to a fixed index in Player, ZYF to 0 through ZSQ to 7, so the array
        // order must follow this list; a name not in the list activates nothing.
        if (PlayerPrefs.GetString("Player") == "ZYF")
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
        if (PlayerPrefs.GetString("Player") == "ZSQ")
        {
            Player[7].SetActive(true);

        }
    }
}
