/*
 * Shows one special unit stage entry with a door graphic. Enabling it shakes the door, and when
 * the shake completes iTween calls OnShakeFinish, which moves the door up. OnStart and OnFinish
 * bracket that move through m_isAnimationEnd. OnClickStage forwards the stage to the map page only
 * while that flag is true.
 */
using UnityEngine;
using System.Collections;
using HelperExtensions;

/// <summary>
/// 진입형 특수 유닛 스테이지 아이템
/// </summary>
public class ItemUnityStage : MonoBehaviour
{
    private int     m_resultID;
    private int     m_area;
    private int     m_stage;
    private bool    m_isEnable;
    /// <summary>
    /// Gates clicks. Disabled entries set it to true at once, so their clicks still reach the map
    /// page, carrying the disabled flag.
    /// </summary>
    private bool    m_isAnimationEnd;

    public UILabel m_name;

    public GameObject m_doorTexturePos;
    public GameObject m_disableObject;

    #region public functions

    public void Set(int resultID, int area, int stage, bool isEnabled)
    {
        m_resultID = resultID;
        m_area = area;
        m_stage = stage;

        m_name.text = DF.TABLE.DB_stage_special_unity_name.GetString(DF.DB_stage_columns_name.stage_name, resultID, true);

        SetEnable(isEnabled);
    }

    public void SetEnable(bool isEnabled)
    {
        m_isEnable = isEnabled;

        if (isEnabled == true)
        {
            Hashtable args = new Hashtable();
            // The callback names must match methods on the target GameObject, because iTween
            // invokes them by name.
            args.Add("oncomplete",       "OnShakeFinish");
            args.Add("oncompletetarget", gameObject);
            args.Add("islocal",          true);
            args.Add("orienttopath",     true);
            args.Add("amount",           new Vector3(5.0f, 5.0f, 0.0f));
            args.Add("time",             0.6f);

            iTween.ShakePosition(m_doorTexturePos, args);
            m_disableObject.SetActive(false);
        }
        else
        {
            m_isAnimationEnd = true;

            m_disableObject.SetActive(true);
        }
    }

#endregion

#region callback functions

    public void OnClickStage()
    {
        if( m_isAnimationEnd == true )
            PageMapSpecialUnityStone.Instance.SelectStage(m_resultID, m_area, m_stage, m_isEnable);
    }

    public void OnShakeFinish()
    {
        Hashtable args = new Hashtable();
        args.Add("onstart",          "OnStart");
        args.Add("onstarttarget",    gameObject);
        args.Add("oncomplete",       "OnFinish");
        args.Add("oncompletetarget", gameObject);
        args.Add("islocal",          true);
        args.Add("speed",            650.0f);
        args.Add("easetype",         iTween.EaseType.easeInCubic);
        // The local target is 308 units up from the origin, and because the move is given a speed
        // of 650 rather than a time, its duration depends on where the door starts.
        args.Add("position",         new Vector3(0.0f, 308.0f, 0.0f));

        iTween.MoveTo(m_doorTexturePos, args);
    }

    public void OnStart()
    {
        m_isAnimationEnd = false;
    }

    public void OnFinish()
    {
        m_isAnimationEnd        = true;
    }

    #endregion
}
