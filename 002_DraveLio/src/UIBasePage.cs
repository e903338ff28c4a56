/*
 * Virtual show and hide hooks share housekeeping across pages. OnShow and OnHide destroy the
 * simple message popup for any page not named GuideToolTip, and OnHide also destroys the guide
 * info popup. OnShow hides guide info and tooltips unless the object name contains TopInfo. When
 * the panel manager flags that the main screen was not shown, OnShow checks auto-open screens, and
 * AfterShow clears that flag, the reserved screen type and the lobby blind.
 */
using UnityEngine;
using System.Collections;

public class UIBasePage : MonoBehaviour
{
    public virtual void OnShow()
    {
        if (this.name != "GuideToolTip")
        {
            PopupManager.Instance.DestroySimpleMessagePopupPrefab();
        }

        if (!this.name.Contains("TopInfo"))
        {
            Util.HideGuideInfo();
            Util.HideGuideTooltip();
        }
        
        if (sgs_PanelManager.Instance.m_isNoShowMainScreen)
        {
            AutoShowScreen.Instance.CheckAutoOpenScreens();
        }
    }


    public virtual void AfterShow()
    {
        if (sgs_PanelManager.Instance.m_isNoShowMainScreen)
        {
            App.Instance.m_reserveScreenType = LOBBY_RESERVE_UI_TYPE.NONE;
            sgs_PanelManager.Instance.m_isNoShowMainScreen = false;
    

            if (Lobby.Instance != null && 
                Lobby.Instance.m_blindLobby.activeInHierarchy)
            {
                Lobby.Instance.m_blindLobby.SetActive(false);
            }
        }

        if (gameObject.activeInHierarchy)
        {
            // Stopping first leaves at most one pending unblock when AfterShow repeats; the
            // escape-key block clears on the next frame.
            StopCoroutine("DelayedUnblockedEscapeKey");
            StartCoroutine("DelayedUnblockedEscapeKey");
        }
    }

    public virtual void OnHide()
    {
        if (this.name != "GuideToolTip")
        {
            PopupManager.Instance.DestroySimpleMessagePopupPrefab();
            PopupManager.Instance.DestroyGuideInfoPopupPrefab();
        }
    }


    public virtual void AfterHide()
    {
    }

    public virtual void OnEscape()
    {
        if (PopupManager.Instance.IsIncetancedItemExplainPopup())
        {
            PopupManager.Instance.DestroyItemExplainPopup();
        }
        else
        {
            sgs_PanelManager.ShowParentScreen();
        }
    }

    IEnumerator DelayedUnblockedEscapeKey()
    {
        yield return null;

        App.Instance.m_isScreenChangeBlockedEscapeKey = false;
    }
}
