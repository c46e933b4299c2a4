/*
 * Moves a character's progress between two sets of PlayerPrefs keys: per-character keys prefixed
 * with this object's name, and unprefixed working keys that the rest of the game reads. Load fills
 * in missing per-character keys, then copies them into the working keys. Save copies the working
 * keys back under the prefix and deletes them. The object name must equal the "Player" string for
 * MapChoose and PlayerChoose.Delete to reach the same keys.
 */
using UnityEngine;


public class PlayerDataSaveAndLoad : MonoBehaviour
{
    //数据存储
    public void PlayerDataSave()
    {
        // With the object name "ZYF", "Money" is copied to "ZYFMoney"; a missing working key reads
        // as 0 and is stored as 0.
        PlayerPrefs.SetInt(transform.name + "Money", PlayerPrefs.GetInt("Money"));
        PlayerPrefs.SetInt(transform.name + "Power", PlayerPrefs.GetInt("Power"));
        PlayerPrefs.SetInt(transform.name + "MapNum", PlayerPrefs.GetInt("MapNum"));
        PlayerPrefs.SetFloat(transform.name + "HP_max", PlayerPrefs.GetFloat("HP_max"));
        PlayerPrefs.SetFloat(transform.name + "ACK", PlayerPrefs.GetFloat("ACK"));
        PlayerPrefs.SetFloat(transform.name + "Fang", PlayerPrefs.GetFloat("Fang"));
        PlayerPrefs.SetInt(transform.name + "Level", PlayerPrefs.GetInt("Level"));

        // After this, only the prefixed copies remain, so the next Load starts from them.
        PlayerPrefs.DeleteKey("Money");
        PlayerPrefs.DeleteKey("Power");
        PlayerPrefs.DeleteKey("MapNum");
        PlayerPrefs.DeleteKey("HP_max");
        PlayerPrefs.DeleteKey("ACK");
        PlayerPrefs.DeleteKey("Fang");
        PlayerPrefs.DeleteKey("Level");
    }
    public void PlayerDataLoad()
    {
        // Only absent keys are seeded, so stored progress is kept. Money, power and map start at
        // 0, while the three stats and the level start from the values currently on this object's
        // PlayerGrow.
        if (!PlayerPrefs.HasKey(transform.name + "Money"))
        {
            PlayerPrefs.SetInt(transform.name + "Money", 0);
        }
        if (!PlayerPrefs.HasKey(transform.name + "Power"))
        {
            PlayerPrefs.SetInt(transform.name + "Power", 0);
        }
        if (!PlayerPrefs.HasKey(transform.name + "MapNum"))
        {
            PlayerPrefs.SetInt(transform.name + "MapNum", 0);
        }
        if (!PlayerPrefs.HasKey(transform.name + "HP_max"))
        {
            PlayerPrefs.SetFloat(transform.name + "HP_max", GetComponent<PlayerGrow>().HP_max);
        }
        if (!PlayerPrefs.HasKey(transform.name + "ACK"))
        {
            PlayerPrefs.SetFloat(transform.name + "ACK", GetComponent<PlayerGrow>().ACK);
        }
        if (!PlayerPrefs.HasKey(transform.name + "Fang"))
        {
            PlayerPrefs.SetFloat(transform.name + "Fang", GetComponent<PlayerGrow>().Fang);
        }
        if (!PlayerPrefs.HasKey(transform.name + "Level"))
        {
            PlayerPrefs.SetInt(transform.name + "Level", GetComponent<PlayerGrow>().PlayerLevel);
        }

        // Seeding runs first, so every prefixed key exists here and each working key receives a
        // stored value rather than a read default.
        PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt(transform.name + "Money"));
        PlayerPrefs.SetInt("Power", PlayerPrefs.GetInt(transform.name + "Power"));
        PlayerPrefs.SetInt("MapNum", PlayerPrefs.GetInt(transform.name + "MapNum"));
        PlayerPrefs.SetFloat("HP_max", PlayerPrefs.GetFloat(transform.name + "HP_max"));
        PlayerPrefs.SetFloat("ACK", PlayerPrefs.GetFloat(transform.name + "ACK"));
        PlayerPrefs.SetFloat("Fang", PlayerPrefs.GetFloat(transform.name + "Fang"));
        PlayerPrefs.SetInt("Level", PlayerPrefs.GetInt(transform.name + "Level"));
    }
}
