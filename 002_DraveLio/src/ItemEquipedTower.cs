/*
 * Represents one equipped tower slot and routes its clicks to the tower edit page. In team setting
 * mode, a click asks the page to deploy this slot, or to move it in move mode. Otherwise a click
 * selects the held tower, if there is one.
 */
using UnityEngine;

public class ItemEquipedTower : MonoBehaviour
{
    private bool m_isTeamSettingMode = false;
    private bool m_isMoveMode = false;
    public UISprite m_joinSprite;

    private TowerData m_towerData;
    public TowerData TowerData
    {
        get
        {
            return m_towerData;
        }
    }
    private void Awake()
    {
        
    }

    public void Set(TowerData towerData)
    {
        m_towerData = towerData;
    }

    public void SelectItem()
    {
        if (m_isTeamSettingMode == true)
        {
            if (m_isMoveMode == false)
            {
                PagePvp.Instance.m_pagePvpTowerEdit.RequestDeployTower(this);
            }
            else
            {
                PagePvp.Instance.m_pagePvpTowerEdit.RequestMoveTower(this);
            }
        }
        else
        {
            if (m_towerData != null)
            {
                PagePvp.Instance.m_pagePvpTowerEdit.SelectTower(m_towerData);
            }
        }
    }

    public void ChangeValue()
    {
        PagePvp.Instance.m_pagePvpTowerEdit.ChangeValueEquipedTowerSlot();
    }

    /// <summary>
    /// Also drops both mode flags, so a cleared slot does nothing on click until
    /// ChangeTeamSettingMode runs again.
    /// </summary>
    public void Clear()
    {
        m_towerData = null;
        m_isTeamSettingMode = false;
        m_isMoveMode = false;
    }

    /// <summary>
    /// An empty slot reports the string none instead of null.
    /// </summary>
    public string GetInst()
    {
        if (m_towerData != null)
        {
            return m_towerData.Inst;
        }
        else
        {
            return "none";
        }
    }

    /// <summary>
    /// The flags change only when the join sprite is assigned; without it the slot keeps its
    /// previous mode.
    /// </summary>
    public void ChangeTeamSettingMode(bool isChangeMode, bool isMove)
    {
        if (m_joinSprite != null)
        {
            m_joinSprite.gameObject.SetActive(isChangeMode);
            m_isTeamSettingMode = isChangeMode;
            m_isMoveMode = isMove;
        }
    }
}
