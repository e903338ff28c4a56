/*
 * Positions and fills a skill tooltip. SetData places it in local or world space, resets its scale
 * to one, can optionally zero the local position of the child named Label, and writes the name,
 * the explanation and the level with a Lv. prefix.
 */
using UnityEngine;

public class SkillExplainPopup : MonoBehaviour 
{
    public UILabel m_level;
    public UILabel m_name;    
    public UILabel m_explain;

    public void SetData(bool isLocalPos, Vector3 pos, string skillName, string skillExplain, int skillLevel, bool isChildZeroPos = false)
    {
        if (true == isLocalPos)
        {
            transform.localPosition = pos;
        }
        else
        {
            transform.position = pos;
        }

        transform.localScale = Vector3.one;

        if (true == isChildZeroPos)
        {
            // Looks up the child by name; if no child matches, the step is skipped.
            Transform child = transform.FindChild("Label");
            if (null != child)
            {
                child.localPosition = Vector3.zero;
            }
        }

        m_name.text = skillName;
        m_explain.text = skillExplain;
        m_level.text = "Lv." + skillLevel.ToString();
    }
}
