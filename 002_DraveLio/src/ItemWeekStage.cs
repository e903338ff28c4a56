/*
 * Shows one weekly special stage entry and stores its result id, area and stage. It tints the
 * button, name and name background white or gray and toggles a disable overlay according to
 * availability. Clicks always pass the stored values and the enabled flag to the weekly map page.
 */
using UnityEngine;
using HelperExtensions;

// 주간 특수 유닛 스테이지 아이템(아리아,나미,아만다)
public class ItemWeekStage : MonoBehaviour
{
    private int     m_resultID;
    private int     m_area;
    private int     m_stage;
    private bool    m_isEnable;

    public UITexture m_icon;
    public UILabel   m_name;
    public UISprite  m_nameBackground;

	public GameObject m_disableObject;

    #region public functions

    public void Set(int resultID, int area, int stage, bool isEnabled)
    {
        m_resultID = resultID;
        m_area = area;
        m_stage = stage;

        m_name.text = DF.TABLE.DB_stage_special_week_name.GetString(DF.DB_stage_columns_name.stage_name, resultID, true);

        SetEnable(isEnabled);
    }

    public void SetEnable(bool isEnabled)
    {
        m_isEnable = isEnabled;

        // Requires a UIButton on the same GameObject.
        UIButton btn = this.GetComponent<UIButton>();

        if (isEnabled == true)
        {
            btn.defaultColor = Color.white;
        
            m_name.color            = Color.white;
            m_nameBackground.color  = Color.white;

			m_disableObject.SetActive(false);
        }
        else
        {
            btn.defaultColor = Color.gray;
            btn.hover        = Color.gray;

            m_name.color            = Color.gray;
            m_nameBackground.color  = Color.gray;

			m_disableObject.SetActive(true);
        }
    }

#endregion

#region callback functions

    public void OnClickStage()
    {
        // Disabled entries are forwarded too, leaving the decision to the page.
        PageMapSpecialWeek.Instance.SelectStage(m_resultID, m_area, m_stage, m_isEnable);
    }

    #endregion
}
