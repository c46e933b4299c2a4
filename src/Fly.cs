using UnityEngine;

/// <summary>
/// An enemy's bullet: flies left for dir 1 and right for dir -1, the way its enemy faces (EnemyMove's art faces
/// left unflipped), and is gone after lifeTime seconds.
/// </summary>
public class Fly : MonoBehaviour
{
    public int dir = 1;
    public float speed = 5;
    public float lifeTime = 3;

    void Start()
    {
        GetComponent<Rigidbody2D>().velocity = new Vector2(-dir * speed, 0);
        Destroy(gameObject, lifeTime);
    }
}
