using UnityEngine;

public class BossBehavior : MonoBehaviour
{
    private Vector3 startPosition;

    void Awake()
    {
        // Kept so Init_Boss can return the boss to where the scene put it.
        startPosition = transform.position;
    }

    public void Init_Boss()
    {
        transform.position = startPosition;
    }
}
