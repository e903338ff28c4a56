/*
 * Shows the normal summon grid, with one entry per soul piece table row in key order. On show it
 * registers itself with PageSoulStone.Instance and requests the owned piece info.
 * UpdateNormalSummonList rebuilds the grid from that list, filling owned entries and leaving the
 * rest empty. SuccessBuildSoul shows the build result.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class PageSoulStoneNormal : UIBasePage
{
    public GameObject m_gridPanel;

    void OnDestroy()
    {
        if (PageSoulStone.Instance != null)
        {
            PageSoulStone.Instance.PageNormalSummon = null;
        }
    }

    public override void OnShow()
    {
        base.OnShow();

        // Registering before the request lets PageSoulStone's forwarding methods reach this page.
        PageSoulStone.Instance.PageNormalSummon = this;

        PacketManager.Instance.gameClient.RequestOwnSoulPieceInfo();
    }

    public void UpdateNormalSummonList(List<SoulPieceInfo> soulPieceInfoList)
    {
        GridManager gridManager = m_gridPanel.GetComponentInChildren<GridManager>();

        if (gridManager == null)
        {
            Debug.LogError("gridManager가 null입니다");
            return;
        }

        gridManager.Clear(false);

        // Negating the bool comparison puts isBuilding entries first. If two entries share a
        // soulPieceIndex, the first one in this order fills the slot. The caller's list is sorted
        // in place.
        soulPieceInfoList.Sort(delegate(SoulPieceInfo cmp1, SoulPieceInfo cmp2) { return -1 * cmp1.isBuilding.CompareTo(cmp2.isBuilding); });

        int currentItemPos = 0;
        var table = System.Linq.Enumerable.ToList<KeyValuePair<int, object>>(DB.GetTable(DF.TABLE.DB_soul_piece));
        // Grid order follows the table keys in ascending order, not the order of the owned list.
        table.Sort(delegate(KeyValuePair<int, object> cmp1, KeyValuePair<int, object> cmp2) { return cmp1.Key.CompareTo(cmp2.Key); });

        int staticDataCount = table.Count;
        int infoCount = soulPieceInfoList.Count;
        
        for (int index = 0; index < staticDataCount; ++index)
        {
            var data = table[index];

            bool isFind = false;
            for (int infoIndex = 0; infoIndex < infoCount; ++infoIndex)
            {
                if(data.Key == soulPieceInfoList[infoIndex].soulPieceIndex)
                {
                    ItemSoulStoneNormal item = gridManager.Add(currentItemPos++).GetComponent<ItemSoulStoneNormal>();
                    item.Set(soulPieceInfoList[infoIndex]);
                    // The name uses the already-incremented position, so the item added at
                    // position 0 is named with 1.
                    item.name = Util.GetGridItemName("soulstone_normal_item", currentItemPos);
                    isFind = true;
                    break;
                }
            }

            if (!isFind)
            {
                ItemSoulStoneNormal item = gridManager.Add(currentItemPos++).GetComponent<ItemSoulStoneNormal>();
                // A table row with no owned entry still gets a slot, marked empty with its key.
                item.SetEmptySoulStone(data.Key);
                item.name = Util.GetGridItemName("soulstone_normal_item", currentItemPos);
            }
        }

        // Items are repositioned after all have been added, and then the scroll view returns to
        // its start.
        gridManager.Reposition();

        UIScrollView scrollView = m_gridPanel.GetComponent<UIScrollView>();
        if (scrollView != null)
        {
            scrollView.ResetPosition();
        }
    }

    // 마석 조각 제작 성공시 메시지 처리
    public void SuccessBuildSoul(SoulPieceInfo currentPieceInfo, CardData createdUnit = null)
    {
        PageSoulStone.Instance.UpdateArcaneStone();

        // With no created unit, an OK dialog appears and its callback re-requests piece info to
        // refresh the list. Otherwise the unit confirmation page opens, and closing it goes to the
        // parent screen.
        if (createdUnit == null)
        {
            Util.ShowOkDialog("SYS_summon_startnotice_01", OnClickMakeConfirm, true, true, null, true);
        }
        else
        {
            sgs_PanelManager.ShowScreen("UnitCreatedConfirm", "UnitCreatedConfirm", true, true, false, false, false);

            PageUnitCreatedConfirm unitCreatedConfirm = Util.GetPanelComponent<PageUnitCreatedConfirm>("UnitCreatedConfirm");
            unitCreatedConfirm.Set(createdUnit, OnClickCombineConfirm);
        }
    }

    public void OnClickMakeConfirm()
    {
        PacketManager.Instance.gameClient.RequestOwnSoulPieceInfo();
    }

    public void OnClickCombineConfirm()
    {
        sgs_PanelManager.ShowParentScreen();
    }
}
