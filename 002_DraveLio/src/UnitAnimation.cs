using UnityEngine;
using System.Collections;


#if UNITY_EDITOR
using UnityEditor;
#endif

public class UnitAnimation : MonoBehaviour
{
    public Unit m_unit;

    public Vector3 m_org_bone_scale = Vector3.zero;

    // Use this for initialization
    void Start()
    {
        m_org_bone_scale = m_unit.m_characterAnimation.transform.localScale;
    }


    public void FadeOut(float late, string callback = null)
    {
        Hashtable args = new Hashtable();
        args.Add("from", 1f);
        args.Add("to", 0f);
        args.Add("time", late);
        args.Add("onupdate", "UpdateAlpha");
        args.Add("oncompletetarget", gameObject);
        args.Add("oncomplete", callback);

        iTween.ValueTo(gameObject, args);
    }

    public void UpdateAlpha(float a)
    {
        if (m_unit.m_characterAnimation != null)
        {
            m_unit.m_characterAnimation.SetAlpha(a);
        }

    }

    public void SetColor(Color color)
    {
        m_unit.m_characterAnimation.SetColor(color);
    }

    public void PlayFlash(Color color_target)
    {
        m_unit.m_characterAnimation.ColorFlash(color_target);
    }

    public void StopFlash()
    {
        m_unit.m_characterAnimation.StopColorFlash();
    }

    public void PlayShakeUp()
    {
        float r = transform.FindChild("bone").localScale.x > 0 ? -30 : 30;
        Hashtable args = new Hashtable();
        var v = m_unit.m_characterAnimation.transform.localRotation.eulerAngles.y;

        args.Add("rotation", new Vector3(0, v, r));
        args.Add("time", 0.04f);
        args.Add("islocal", true);
        args.Add("oncompletetarget", gameObject);
        args.Add("oncomplete", "PlayShakeDown");
        iTween.RotateTo(m_unit.m_characterAnimation.gameObject, args);
    }

    public void PlayShakeDown()
    {
        Hashtable args = new Hashtable();
        var v = m_unit.m_characterAnimation.transform.localRotation.eulerAngles.y;
        args.Add("rotation", new Vector3(0, v, 0));
        args.Add("time", 0.1f);
        args.Add("islocal", true);
        iTween.RotateTo(m_unit.m_characterAnimation.gameObject, args);
    }
}
