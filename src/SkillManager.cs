using UnityEngine;

/// <summary>
/// The hero's attacks, called by UseSkill's buttons. Each attack hits the enemies within its reach
/// for the hero's ACK times its strength, then waits out its cooldown.
/// </summary>
public class SkillManager : MonoBehaviour
{
    [Header("J, U, O, Super, skillButton")]
    public float[] reach = { 1.5f, 2.5f, 2.5f, 5f, 3f };
    public float[] strength = { 1f, 2f, 2f, 5f, 3f };
    public float[] cooldown = { 0f, 3f, 5f, 20f, 4f };
    public float dashLength = 2;
    private float[] wait;

    void Awake()
    {
        Init_Attack();
    }

    void Update()
    {
        for (int i = 0; i < wait.Length; i++)
        {
            wait[i] -= Time.deltaTime;
        }
    }

    void Attack(int i)
    {
        if (wait[i] > 0)
        {
            return;
        }
        wait[i] = cooldown[i];
        GameObject player = GameObject.FindWithTag("Player");
        foreach (GameObject e in GameObject.FindGameObjectsWithTag("enemy"))
        {
            if (Vector3.Distance(e.transform.position, player.transform.position) <= reach[i])
            {
                e.GetComponent<Enemy>().enemyHP -= player.GetComponent<PlayerGrow>().ACK * strength[i];
            }
        }
    }

    public void J_pugong()
    {
        Attack(0);
    }
    public void U_skill()
    {
        Attack(1);
    }
    public void O_button()
    {
        Attack(2);
    }
    public void Super()
    {
        Attack(3);
    }
    public void skillButton()
    {
        Attack(4);
    }

    public void I_Dash()
    {
        // Dashes the way the hero faces.
        GameObject player = GameObject.FindWithTag("Player");
        float dir = player.GetComponent<SpriteRenderer>().flipX ? -1 : 1;
        player.transform.position += new Vector3(dir * dashLength, 0, 0);
    }

    public void Init_Attack()
    {
        wait = new float[cooldown.Length];
    }
}
