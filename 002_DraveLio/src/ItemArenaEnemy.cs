/*
 * Displays one arena opponent and starts a detail or fight request for them. Set stores the
 * opponent info that both click handlers use.
 */
using UnityEngine;

public class ItemArenaEnemy : MonoBehaviour
{
    private ArenaUserSimpleInfo m_enemyInfo;

    public UILabel m_name;
    public UITexture m_soulistIcon;
    public UILabel m_userLevel;
    public UILabel m_ranking;
    public UILabel m_honorPoint;
    public UILabel m_teamPower;
    public UITexture m_honorIcon;

    public void Set(ArenaUserSimpleInfo enemyInfo)
    {
        this.m_enemyInfo = enemyInfo;

        m_name.text = enemyInfo.nickName;
        // The icon index is the opponent's heroIndex plus one.
        m_soulistIcon.mainTexture = Util.LoadHeroIcon(enemyInfo.heroIndex + 1);
        m_userLevel.text = UserData.CalculateLevel(enemyInfo.userExp).ToString();
        m_ranking.text = enemyInfo.rank.ToString();
        m_honorPoint.text = Util.GetNumberCommaString(enemyInfo.arenaExp);
        m_teamPower.text = Util.GetNumberCommaString(enemyInfo.teamPower);
        // The honor icon name comes from the honor table row for the level derived from arenaExp.
        m_honorIcon.mainTexture = Util.LoadNonUnitIcon("Title", DB.GetString(DF.TABLE.DB_honor, DF.DB_honor.honor_icon, Util.GetArenaHonorLevel(enemyInfo.arenaExp)));
    }

    public void OnClickDetailInfo()
    {
        PageArena.Instance.RequestEnemyDetailInfo(this.m_enemyInfo);
    }
    
    /// <summary>
    /// Checks run in order: arena reset, blocked play, then at least one sword stamina. The first
    /// failed check shows its message and stops. With no failure, the opponent's info is requested
    /// by UUID.
    /// </summary>
    public void OnClickFight()
    {
        if (PageArena.Instance.IsAlreadyResetArena == true)
        {
            PageArena.Instance.AlreadyResetArena();
            return;
        }

        if (PageArena.Instance.IsBlockedPlayArena == true)
        {
            PopupManager.Instance.InstSimpleMessagePopup("SYS_arena_blockedplay_01", true);
            return;
        }

        if (App.Instance.m_userData.StaminaSword < 1)
        {
            Util.ShowOkCancelDialog("SYS_message_buycountover_02", new EventDelegate.Callback(BuyProduct), null);
            return;
        }

        PacketManager.Instance.gameClient.RequestArenaOpponentInfo(m_enemyInfo.uuid);
    }

    public void BuyProduct()
    {
        Util.OpenShopPage(SHOP_MENU.PRODUCT);
    }
}
