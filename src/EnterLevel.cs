/*
 * Doors that, while the tagged player stays in their trigger, pick a scene by the door object's
 * own name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class EnterLevel : MonoBehaviour
{
    void OnTriggerStay2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            if (this.gameObject.name == "LevelModeDoor")
            {
                PlayerPrefs.SetString("GameMode", "LevelMode");
                SceneManager.LoadScene("LevelChoose");
            }
            if (this.gameObject.name == "EndlessModeDoor")
            {
                PlayerPrefs.SetString("GameMode", "EndlessMode");
                SceneManager.LoadScene("Game");
            }
            // This door only loads the scene and leaves the previously stored GameMode preference
            // as it was.
            if (this.gameObject.name == "BackChooseDoor")
            {
                SceneManager.LoadScene("PlayerChoose");
            }
        }
    }
}
