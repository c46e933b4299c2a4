/*
 * Drives an enemy that walks back and forth between two marker transforms and stops its walking
 * animation while the tagged player is within one unit. Facing is kept in the sprite's flipX,
 * which CreateBullets reads to pick a bullet's Fly direction.
 */
using UnityEngine;

public class EnemyMove : MonoBehaviour
{
    private Rigidbody2D rb;
    public Transform zuoPoint;
    public Transform youPoint;
    public float speed;
    private bool FaceZuo = true;
    private bool isSkill;
    private bool isBullet;
    private Transform Player;
    Animator anim;
    public GameObject prefab;
    void Awake()
    {
        rb = GetComponent<Rigidbody2D>();
        // Detaches every child so that they stay where they are in the world instead of following
        // this object as it walks.
        transform.DetachChildren();
        anim = GetComponent<Animator>();
        Player = GameObject.FindWithTag("Player").transform;
    }

    // Update is called once per frame
    void Update()
    {
        if (Vector3.Distance(transform.position, GameObject.FindWithTag("Player").transform.position) < 1f)
        {
            isSkill = true;

        }
        else
        {
            isSkill = false;
        }

        Movement();


    }
    void Movement()
    {
        anim.SetBool("isMove", true);
        // Near the player rb.velocity is not assigned here, so only facing is corrected and isMove
        // is turned back off.
        if (!isSkill)
        {
            if (FaceZuo)// 左走
            {
                rb.velocity = new Vector2(-speed, rb.velocity.y);
                if (transform.position.x < zuoPoint.position.x)
                {
                    // Past the left marker the enemy turns to walk right, which is shown by flipX
                    // true.
                    GetComponent<SpriteRenderer>().flipX = true;
                    FaceZuo = false;
                }
            }
            else
            {
                rb.velocity = new Vector2(speed, rb.velocity.y);
                if (transform.position.x > youPoint.position.x)
                {
                    GetComponent<SpriteRenderer>().flipX = false;
                    FaceZuo = true;
                }
            }
        }
        else
        {
            if (transform.position.x > youPoint.position.x)
            {
                GetComponent<SpriteRenderer>().flipX = false;
                FaceZuo = true;
            }
            if (transform.position.x < zuoPoint.position.x)
            {
                GetComponent<SpriteRenderer>().flipX = true;
                FaceZuo = false;
            }

            anim.SetBool("isMove", false);

        }
    }

    void CreateBullets() 
    {
        GameObject bullet = Instantiate(prefab, transform.position, Quaternion.identity);
        isBullet = false;
        // flipX true, set while walking right, gives dir -1; otherwise dir is 1.
        if (GetComponent<SpriteRenderer>().flipX == true)
        {
            bullet.GetComponent<Fly>().dir = -1;
        }
        else
        {
            bullet.GetComponent<Fly>().dir = 1;
        }
    }
}
