/*
 * Forwards button presses to the SkillManager on the "Wuqi" object, which is looked up once in
 * Start.
 */
using UnityEngine;

public class UseSkill : MonoBehaviour
{
    GameObject skill;

    private void Start()
    {
        skill = GameObject.FindWithTag("Wuqi");
    }
    public void J()
    {
        skill.GetComponent<SkillManager>().J_pugong();
    }
    public void U()
    {
        skill.GetComponent<SkillManager>().U_skill();
    }
    public void I()
    {
        // The "ZXB" character uses the skill button here; every other character dashes.
        if(PlayerPrefs.GetString("Player") == "ZXB")
        {
            skill.GetComponent<SkillManager>().skillButton();
        }
        else
        {
            skill.GetComponent<SkillManager>().I_Dash();
        }
        
    }
    public void O()
    {
        skill.GetComponent<SkillManager>().O_button();
    }
    public void Super()
    {
        skill.GetComponent<SkillManager>().Super();
    }
}
