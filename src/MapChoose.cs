/*
 * Button handlers store a map index, 0 for Level1 through 4 for Level5, under the current
 * character's prefixed key and then load Game. Back returns to GameHall.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MapChoose : MonoBehaviour
{
    public void Back()
    {
        SceneManager.LoadScene("GameHall");
    }
    public void Level1()
    {
        // The key is built from the saved "Player" name, so "ZYF" gives "ZYFMapNum", the same key
        // PlayerChoose.Delete removes.
        PlayerPrefs.SetInt(PlayerPrefs.GetString("Player") + "MapNum", 0);
        SceneManager.LoadScene("Game");
    }
    public void Level2()
    {
        PlayerPrefs.SetInt(PlayerPrefs.GetString("Player") + "MapNum", 1);
        SceneManager.LoadScene("Game");
    }
    public void Level3()
    {
        PlayerPrefs.SetInt(PlayerPrefs.GetString("Player") + "MapNum", 2);
        SceneManager.LoadScene("Game");
    }
    public void Level4()
    {
        PlayerPrefs.SetInt(PlayerPrefs.GetString("Player") + "MapNum", 3);
        SceneManager.LoadScene("Game");
    }
    public void Level5()
    {
        PlayerPrefs.SetInt(PlayerPrefs.GetString("Player") + "MapNum", 4);
        SceneManager.LoadScene("Game");
    }
}
