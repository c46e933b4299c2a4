using UnityEngine;

public class PlayerBehavior : MonoBehaviour
{
    public Joystick joystick;
    public float speed = 3;
    // Where the hero stood when the scene began; LevelManager.NextLevel puts it back here.
    public Vector3 startposition;
    private Rigidbody2D rb;
    private SpriteRenderer sr;

    void Awake()
    {
        startposition = transform.position;
        rb = GetComponent<Rigidbody2D>();
        sr = GetComponent<SpriteRenderer>();
    }

    void FixedUpdate()
    {
        // Walks the way the stick points, and faces left or right as it walks.
        rb.velocity = new Vector2(joystick.Horizontal, joystick.Vertical) * speed;
        if (joystick.Horizontal != 0)
        {
            sr.flipX = joystick.Horizontal < 0;
        }
    }
}
