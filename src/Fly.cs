using UnityEngine;

/// <summary>
/// An enemy's bullet: flies along x the way dir says (-1 or 1) and is gone after lifeTime seconds.
/// </summary>
public class Fly : MonoBehaviour
{
    public int dir = 1;
    public float speed = 5;
    public float lifeTime = 3;

    void Start()
    {
        GetComponent<Rigidbody2D>().velocity = new Vector2(dir * speed, 0);
        Destroy(gameObject, lifeTime);
    }
}
