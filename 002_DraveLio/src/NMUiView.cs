/*
 * Opens predefined in-game screens (notices, promotions, coupons, customer support, reviews,
 * rewards, free charge, cafe, quick menu and an exit popup) through static methods that forward to
 * native calls on NMUnityController. Most methods take a handler number, store the delegate in
 * sHandlerMap under it when it is non-null, and pass the number along with their arguments.
 * ShowExitView(string) and HideQuickMenuView register nothing. List arguments are turned into JSON
 * text with LitJson before the call, and the quick-menu options object is spread into separate
 * parameters. The class holds no state.
 */
using System;
using System.Collections.Generic;

using LitJson;
using UnityEngine;

/// <summary>
/// 사전 정의 인게임 화면 관련 기능을 수행
/// </summary>
public class NMUiView
{
	/// <summary>
	/// These are values for the location argument of ShowNoticeView.
	/// </summary>
	public const int LOC_NOTICE_INTRO = 1;
	public const int LOC_NOTICE_INGAME = 2;

	/// <summary>
	/// These are locations for ShowPromotionView. They reuse the numbers 1 and 2 from the notice
	/// constants, so a location's meaning depends on which method receives it.
	/// </summary>
	public const int LOC_PROMOTION_MAIN = 1;
	public const int LOC_PROMOTION_EVENT = 2;
	public const int LOC_PROMOTION_ETC = 3;

	// Terms and privacy views go through ShowPromotionView as further locations.
	public static class PROMOTION_TYPE
	{
		/// <summary>
		/// These values continue after LOC_PROMOTION_ETC (3), running from 4 to 7, so they do not
		/// collide with the promotion locations passed to the same method.
		/// </summary>
		public const int AgreeAccessNMember = 4;
		public const int AgreeAccessGlobalNMember = 5;
		public const int AgreeAccessPrivacy = 6;
		public const int AgreeAccessGlobalPrivacy = 7;
	}

	/// <summary>
	/// ShowViewDelegate is shared by the notice, promotion, coupon, customer support, review,
	/// reward, free-charge, cafe and quick-menu methods; the NMUiViewState is the only data it
	/// receives. ShowExitViewDelegate carries no arguments.
	/// </summary>
	public delegate void ShowViewDelegate(NMUiViewState uiViewState);
	public delegate void RequestRewardViewDataDelegate(NMResult result, List<NMRewardViewData> rewardViewDataList);
	public delegate void ShowExitViewDelegate();

	/// <summary>
	/// 유저에게 제공되는 공지사항 화면을 보여줍니다.
	/// </summary>
	public static void ShowNoticeView(int location, ShowViewDelegate handler)
    {
        NMLog.Log("[NMUiView] ShowNoticeView location:" + location);

        // The handler number is always passed on, and a null handler only means nothing is stored
        // under it.
        int handlerNum = NMUnityController.getHandlerNum();
        if (handler != null)
        {
            NMUnityController.sHandlerMap.Add(handlerNum, handler);
        }

        NMUnityController.nm_uiview_showNoticeView(location, handlerNum);
    }

	/// <summary>
	/// 광고용 배경이미지, 캐릭터 , 팝업 이미지를 노출 시킵니다.
	/// isFullScreen 값은 사용되지 않습니다.
	/// </summary>
	[Obsolete]
	public static void ShowPromotionView(int location, bool isFullScreen, ShowViewDelegate handler)
	{
		// The call goes to the overload below, so logging, handler registration and the native
		// call are shared between both overloads.
		ShowPromotionView(location, handler);
	}

	/// <summary>
	/// 광고용 배경이미지, 캐릭터 , 팝업 이미지를 노출 시킵니다.
	/// </summary>
	public static void ShowPromotionView(int location, ShowViewDelegate handler)
	{
		NMLog.Log("[NMUiView] ShowPromotionView lcoation:" + location);

		int handlerNum = NMUnityController.getHandlerNum();
		if (handler != null)
		{
			NMUnityController.sHandlerMap.Add(handlerNum, handler);
		}

		NMUnityController.nm_uiview_showPromotionView(location, handlerNum);
	}

    /// <summary>
	/// 혜택형 광고 및 프로모션 쿠폰을 노출시킵니다.
	/// </summary>
	public static void ShowCouponView(ShowViewDelegate handler)
    {
        NMLog.Log("[NMUiView] ShowCouponView");

        int handlerNum = NMUnityController.getHandlerNum();
        if (handler != null)
        {
            NMUnityController.sHandlerMap.Add(handlerNum, handler);
        }

        NMUnityController.nm_uiview_showCouponView(handlerNum);
    }


    /// <summary>
    /// 고객센터를 화면에 노출시킵니다.
    /// </summary>
    public static void ShowCustomerSupportView(NMCustomerSupportPage page, ShowViewDelegate handler)
    {
        NMLog.Log("[NMUiView] ShowCustomerSupportView");

        int handlerNum = NMUnityController.getHandlerNum();
        if (handler != null)
        {
            NMUnityController.sHandlerMap.Add(handlerNum, handler);
        }

        // The page enum is sent as its integer value.
        NMUnityController.nm_uiview_showCustomerSupportView((int)page, handlerNum);
    }

    /// <summary>
    /// 우수서비스 전시관을 화면에 노출시킵니다.
    /// </summary>
    public static void ShowGameReviewView(ShowViewDelegate handler)
    {
        NMLog.Log("[NMUiView] ShowGameReviewView");

        int handlerNum = NMUnityController.getHandlerNum();
        if (handler != null)
        {
            NMUnityController.sHandlerMap.Add(handlerNum, handler);
        }

        NMUnityController.nm_uiview_showGameReviewView(handlerNum);
    }

    /// <summary>
    /// 강제 종료 팝업을 화면에 노출시킵니다.
    /// </summary>
    /// <param name="gameLinkUrl"> 게임으로 돌아가기의 링크 URL </param>
    public static void ShowExitView(string gameLinkUrl)
    {
        NMLog.Log("[NMUiView] ShowExitView gameLinkUrl" + gameLinkUrl);

        // No handler number is drawn, so this overload gives the caller no notice of the popup
        // closing; the overload below uses a separate native entry point for that.
        NMUnityController.nm_uiview_showExitView(gameLinkUrl);
    }

    /// <summary>
    /// 강제 종료 팝업을 화면에 노출시킵니다.
    /// </summary>
    /// <param name="gameLinkUrl"> 게임으로 돌아가기의 링크 URL </param>
    public static void ShowExitView(string gameLinkUrl, ShowExitViewDelegate callback)
    {
        NMLog.Log("[NMUiView] ShowExitView gameLinkUrl" + gameLinkUrl);

        int handlerNum = NMUnityController.getHandlerNum();

        if (callback != null)
        {
            NMUnityController.sHandlerMap.Add(handlerNum, callback);
        }

        // This overload differs from the one above only in its native entry point, which also
        // receives the handler number under which the ShowExitViewDelegate was stored.
        NMUnityController.nm_uiview_showExitViewWithCloseGameListener(gameLinkUrl, handlerNum);
    }

    /// <summary>
    /// 출석체크, 이벤트 보상 정보를 요청합니다.
    /// </summary>
    public static void ReqeustRewardViewData(List<string> rewardCodeList, RequestRewardViewDataDelegate callback)
    {
        NMLog.Log("[NMUiView] ReqeustRewardViewData");

        int handlerNum = NMUnityController.getHandlerNum();
        if (callback != null)
        {
            NMUnityController.sHandlerMap.Add(handlerNum, callback);
        }
        // The code list is serialised with LitJson into a single string, so a list holding "a" and
        // "b" is sent as the JSON array text ["a","b"].
        NMUnityController.nm_uiview_requestRewardViewData(JsonMapper.ToJson(rewardCodeList), handlerNum);
    }

	/// <summary>
	/// 출석체크, 이벤트 보상 화면을 보여줍니다.
	/// </summary>
	public static void ShowRewardView(List<string> rewardCodeList, ShowViewDelegate handler)
    {
        NMLog.Log("[NMUiView] ShowRewardView");

        int handlerNum = NMUnityController.getHandlerNum();
        if (handler != null)
        {
            NMUnityController.sHandlerMap.Add(handlerNum, handler);
        }

        // It takes the same JSON-encoded code list as ReqeustRewardViewData, but opens the screen
        // instead of returning the data to a callback.
        NMUnityController.nm_uiview_showRewardView(JsonMapper.ToJson(rewardCodeList), handlerNum);
    }

    /// <summary>
    /// 무료충전소 화면을 보여줍니다.
    /// </summary>
    public static void ShowFreeChargeView(ShowViewDelegate handler)
    {
        NMLog.Log("[NMUiView] ShowFreeChargeView");

        int handlerNum = NMUnityController.getHandlerNum();
        if (handler != null)
        {
            NMUnityController.sHandlerMap.Add(handlerNum, handler);
        }

        NMUnityController.nm_uiview_showFreeChargeView(handlerNum);
    }


    /// <summary>
    /// 카페 화면을 보여줍니다.
    /// </summary>
    public static void ShowCafeView(string cafeID, ShowViewDelegate handler)
    {
        NMLog.Log("[NMUiView] ShowCafeView");

        int handlerNum = NMUnityController.getHandlerNum();
        if (handler != null)
        {
            NMUnityController.sHandlerMap.Add(handlerNum, handler);
        }

        NMUnityController.nm_uiview_showCafeView(cafeID, handlerNum);
    }

    /// <summary>
    /// 퀵메뉴를 노출시킵니다.
    /// </summary>
    public static void ShowQuickMenuView(NMQuickMenuOptions quickMenuOptions, ShowViewDelegate handler)
    {
        NMLog.Log("[NMUiView] ShowQuickMenuView");

        int handlerNum = NMUnityController.getHandlerNum();
        if (handler != null)
        {
            NMUnityController.sHandlerMap.Add(handlerNum, handler);
        }

        // Options are passed by position: type as int, width and height, position percentages,
        // cafe ID, fan-page URL and ID, then five enable flags, with the handler number last.
        // Reordering either side changes which value lands in which parameter.
        NMUnityController.nm_uiview_showQuickMenuView((int)quickMenuOptions.QuickMenuType, quickMenuOptions.Width, quickMenuOptions.Height, quickMenuOptions.PositionXPercent,
      quickMenuOptions.PositionYPercent, quickMenuOptions.CafeID, quickMenuOptions.FacebookFanPageURL, quickMenuOptions.FacebookFanPageID, quickMenuOptions.EnabledNoticeView, 
      quickMenuOptions.EnabledCafeView, quickMenuOptions.EnabledMoreGamesView, quickMenuOptions.EnabledFanPageView, quickMenuOptions.EnabledCustomerSupportView,
      handlerNum);
    }

    /// <summary>
    /// 퀵메뉴를 닫습니다.
    /// </summary>
    public static void HideQuickMenuView()
    {
        NMLog.Log("[NMUiView] HideQuickMenuView");

        // No handler is registered, so nothing reports back when the menu closes.
        NMUnityController.nm_uiview_hideQuickMenuView();
    }
}
