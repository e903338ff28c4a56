using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DF;

public class PageUnitCreatedConfirm : UIBasePage
{
    private EventDelegate m_onConfirm;  //! 확인 버튼 클릭시 호출 delegate
    private EventDelegate m_onAgainDraw; //! 다시 뽑기 버튼 클릭시 호출 delegate

    private CharacterAnimation m_unitAniObject; //! 유닛 에니메이션
    /// <summary>
    /// 유닛 카드 데이터
    /// </summary>
    private CardData m_cardData;

    /// <summary>
    /// 가챠 연출 클립 이름
    /// </summary>
    private string m_gambleClipName;

    /// <summary>
    /// 가챠 에니메이션 재생 여부
    /// </summary>
    private bool m_isPlayingAni;

    /// <summary>
    /// 중복체크 화면이 나와야 하는지 여부 (다시 뽑기 가 나왔을경우)
    /// </summary>
    private bool m_isCheckAutoScreen;

    //! 조합 여부
    private bool m_isCombine;
    //! soullist 갱신 여부
    private bool m_isUpdateSoullist;

#region Components

    /// <summary>
    /// 가챠 연출 에니메이션 컴포넌트
    /// </summary>
    public Animation m_gambleEffect;

    /// <summary>
    /// 유닛 이름 레이블
    /// </summary>
    public UILabel m_name;

    /// <summary>
    /// 유닛 타입 스프라이트
    /// </summary>
    public UISprite m_type;

    /// <summary>
    /// 유닛 타입 이름 레이블
    /// </summary>
    public UILabel m_typeName;

    /// <summary>
    /// 유닛 속성 스프라이트
    /// </summary>
    public UISprite m_element;

    /// <summary>
    /// 유닛 속성 이름 레이블
    /// </summary>
    public UILabel m_elementName;

    /// <summary>
    ///  soullist 스프라이트
    /// </summary>
    public UISprite m_soullist;

    /// <summary>
    /// 유닛 별 스프라이트
    /// </summary>
    public UISprite m_star;

    /// <summary>
    /// 유닛 특정 n회 조합시 레어 등급 이상 획득 레이블
    /// </summary>
    public UILabel m_gambleCount;

    /// <summary>
    /// 바로 다시 뽑기 버튼
    /// </summary>
    public UIButton m_againDraw;

    /// <summary>
    /// 유닛 장착 화면으로 이동 버튼
    /// </summary>
    public UIButton m_moveUnitScreen;

    /// <summary>
    /// 다시 뽑기 재화 타입 스프라이트
    /// </summary>
    public UISprite m_priceTypeIcon;

    /// <summary>
    /// 다시 뽑기 필요 가격 레이블
    /// </summary>
    public UILabel m_price;

    /// <summary>
    /// 별 0~3까지 효과 flash
    /// </summary>
    public ParticleSystem m_whiteFlash;

    /// <summary>
    /// 유닛 가챠 연출 흑백 오브젝트 에니메이션
    /// </summary>
    public Animation[] m_ratingTextAni; 

    /// <summary>
    /// 스킵 버튼
    /// </summary>
    public GameObject m_skipObject;

#endregion Components
        
    public void Start()
    {
        // Escape is blocked while this page exists; OnHide releases it only once no animation is
        // playing and no ten-draw confirm page is open.
        App.Instance.m_isBlockedEscapeKey = true;
    }

    /// <summary>
    /// 페이지가 보이기 시작할 때.
    /// </summary>
    public override void OnShow()
    {
        base.OnShow();

        if (PageMapStory.Instance != null)
        {
            // BT 에서 맵 에니메이션 숨기기 (배포된 유닛 에니 숨김)
            PageMapStory.Instance.DeactiveUnitAni();
        }
    }

    /// <summary>
    /// 페이지가 다 보인 후.
    /// </summary>
    public override void AfterShow()
    {
        base.AfterShow();
    }

    /// <summary>
    /// 페이지가 가려지기전.
    /// </summary>
    public override void OnHide()
    {
        base.OnHide();

        // While the summon animation is still playing, hiding is treated as temporary, so the unit
        // model, callbacks and escape block are all kept.
        if (!m_isPlayingAni)
        {
            // 자동 오픈창 규칙으로 새로 그린경우를 예외 처리
            if (sgs_PanelManager.Instance.IsAllDeactive && PageUnitScreen.Instance == null)
            {
                // Brings every screen back only if all were deactivated and no unit screen is
                // open, which covers the case where this page was opened by the auto-open rule.
                sgs_PanelManager.ActiveAllScreens(sgs_PanelManager.Instance.IsActivedLobbyMainScreen());
            }

            if (PageSoulGamble.Instance != null)
            {
                // The ten-draw confirm page is still up and owns the escape block, so it is left
                // set here.
                if (PageSoulGamble.Instance.m_pageSoulGambleTenConfirm == null)
                {
                    App.Instance.m_isBlockedEscapeKey = false;
                }
            }
            else
            {
                App.Instance.m_isBlockedEscapeKey = false;
            }

            if (m_unitAniObject != null)
            {
                ((UnitAniForNGUI)UnitAniForNGUI.Instance).Delete(m_unitAniObject, false);
                m_unitAniObject = null;
            }

            m_onConfirm = null;
            m_onAgainDraw = null;

            // 자동 확인 체크해서 화면 자동 오픈
            if (m_isCheckAutoScreen && sgs_PanelManager.Instance.IsActivedLobbyMainScreen())
            {
                AutoShowScreen.Instance.CheckAutoOpenScreens();
            }
        }
    }

    /// <summary>
    /// 페이지가 다 가려진 후.
    /// </summary>
    public override void AfterHide()
    {
        base.AfterHide();
        // 페이지가 비활성화 되어서 3d 에니 오브젝트가 사라지는 경우를 막기 위해서 재시작 처리 해줌.
        if (!m_isPlayingAni)
        {
            // BT 에서 맵 에니메이션 숨기기 (배포된 유닛 에니 숨김)
            if (PageMapStory.Instance != null)
            {
                PageMapStory.Instance.ActiveUnitAni();
            }
        }
    }

    /// <summary>
    /// 유닛 획득
    /// </summary>
    /// <param name="cardData">유닛 카드 데이터</param>
    /// <param name="confirmCallBack">확인 버튼 클릭시 호출 delegate</param>
    /// <param name="againDrawCallBack">다시 뽑기 버튼 클릭시 호출 delegate</param>
    /// <param name="isCombine">조합 여부</param>
    /// <param name="isUpdateSoullist">soullist 갱신 여부</param>
    /// <param name="isShowAgainDraw">확인 버튼 위치 조정 여부와 다시 뽑기 버튼 보이기 여부.</param>
    /// <param name="isPremiumDraw">재화 타입(프리미엄or 골드)</param>
    /// <param name="price">다시 뽑기 가격</param>
    /// <param name="rareUnitCount">특정회 마다 레어 등급 이상 보상 받을 수 있는 남은 횟수 - 무조건 레어 등급 이상</param>
    /// <param name="isShowMoveUnitScreen">덱 장착 이동 버튼 보여줄건지 유무</param>
    public void Set(CardData cardData, EventDelegate.Callback confirmCallBack, EventDelegate.Callback againDrawCallBack = null, bool isCombine = true, bool isUpdateSoullist = false, bool isShowAgainDraw = false, bool isPremiumDraw = true, int price = 0, int rareUnitCount = 0, bool isShowMoveUnitScreen = true)
    {
        // Turns off and stops every rating-text animation from the previous draw before the new
        // card is shown.
        for (int i= 0, iCount = m_ratingTextAni.Length; i < iCount; i++)
        {
            m_ratingTextAni[i].gameObject.SetActive(false);
            m_ratingTextAni[i].Stop();
        }

        m_cardData = cardData;
        int soullistEvolutionID = 0;
        // A soullist unit the player does not own yet sets soullistEvolutionID, which hides the
        // move and redraw buttons; this applies only for non-combine or soullist-update draws.
        if (isCombine == false || isUpdateSoullist == true)
        {
            if (CardData.IsSoullist(m_cardData.BaseID) == true && App.Instance.IsAlreadyExistHero(m_cardData.BaseID) == false)
            {
                soullistEvolutionID = m_cardData.EvolutionID;
            }
        }

        m_isCombine = isCombine;
        m_isUpdateSoullist = isUpdateSoullist;

        if (confirmCallBack != null)
        {
            m_onConfirm = new EventDelegate(confirmCallBack);
        }

        if (againDrawCallBack != null)
        {
            m_onAgainDraw = new EventDelegate(againDrawCallBack);
        }

        m_name.text = DB.GetString(DF.TABLE.DB_soul_base, DF.DB_soul_base.npcname, cardData.BaseID);
        m_type.spriteName = Util.GetTypeSpriteName(cardData.BaseID);
        m_typeName.text = Util.GetJobString(cardData.BaseID);

        int attributeType = DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.property, cardData.BaseID);
        m_element.spriteName = Util.GetElementSpriteName(attributeType);
        m_elementName.text = Util.GetElementString(attributeType);

        m_star.spriteName = Util.GetBigStarSpriteName(m_cardData.EvolutionRating, m_cardData.PromotionRating);
   
        // Units with evolution rating 0 to 2 use the normal sound, 3 and above use the golden
        // sound.
        string soundName = (m_cardData.EvolutionRating < 3) ? "normal_hero01" : "golden_hero01";
        AudioClip effect = Util.LoadAudioClip(soundName, "Sounds/UISound", false);
        SoundManager.PlaySFX(effect);

        int startRating = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.start_rating, m_cardData.BaseID);

        m_skipObject.SetActive(true);

        // 연출 에니메이션 클립
        switch (startRating)
        {
            case 1://normal
                m_gambleClipName = "GambleEffectNormal";
                break;
            case 2://rare
                m_gambleClipName = "GambleEffectRare";
                break;
            case 3://unique
                m_gambleClipName = "GambleEffectUnique";
                break;
            case 4://legend
                m_gambleClipName = "GambleEffectLegend";
                break;
            case 5://premium        
                m_gambleClipName = "GambleEffectPremium";
                break;
        }

        m_gambleEffect.gameObject.SetActive(true);
        ((Animation)m_gambleEffect).Rewind(m_gambleClipName);
        ((Animation)m_gambleEffect).Play(m_gambleClipName);
        // Set before the coroutines start; CheckGambleEffectAni clears it once the clip stops.
        m_isPlayingAni = true;

        m_moveUnitScreen.gameObject.SetActive(soullistEvolutionID == 0 && isShowMoveUnitScreen);

        m_againDraw.gameObject.SetActive(soullistEvolutionID == 0 && isShowAgainDraw);
        // The price is filled whenever isShowAgainDraw is true, even if the button itself ends up
        // hidden.
        if (isShowAgainDraw)
        {
            m_priceTypeIcon.spriteName = isPremiumDraw ? "gemicon" : "goldIcon";
            m_price.text = Util.GetNumberCommaString(price);
        }

        // 튜토리얼중에는 재뽑기 버튼 숨김
        if (App.Instance.m_userData.IsPlayingTutorial())
        {
            m_againDraw.gameObject.SetActive(false);
        }

        // 플래쉬는 숨긴다.
        m_whiteFlash.gameObject.SetActive(false);

        // 특정수 달성 개수 표시
        if (PageSoulGamble.Instance != null)
        {
            m_gambleCount.gameObject.SetActive(PageSoulGamble.Instance.IsPremiumOneAddRateOpen && isPremiumDraw && rareUnitCount > 0);
            if (m_gambleCount.gameObject.activeSelf)
            {
                // rareUnitCount is shown as remaining draws out of 6, e.g. 4 gives 2, which uses
                // the plural message; 5 gives 1, which uses the single message.
                int leftRareCount = 6 - rareUnitCount;
                if (leftRareCount > 1)
                {
                    m_gambleCount.text = string.Format(LocalizationManager.Instance.GetString("SYS_tarven_3time_bonus_01"), leftRareCount);
                }
                else
                {
                    m_gambleCount.text = LocalizationManager.Instance.GetString("SYS_tarven_3time_bonus_02");
                }
            }
        }
        else
        {
            m_gambleCount.gameObject.SetActive(false);
        }

        //유닛 불러오기.
        StartCoroutine(LoadUnitAni());

        //에니메이션 끝났는지 체크
        StartCoroutine(CheckGambleEffectAni());
    }

    /// <summary>
    /// 확인 버튼 클릭에 대한 처리함수.
    /// </summary>
    public void OnConfirm()
    {
        ((UnitAniForNGUI)UnitAniForNGUI.Instance).Delete(m_unitAniObject, false);
        m_unitAniObject = null;

        CloseThisPage();
    }

    /// <summary>
    /// 다시 뽑기 버튼 클릭에 대한 처리함수.
    /// </summary>
    public void OnAgainDraw()
    {
        if (m_onAgainDraw != null)
        {
            m_onAgainDraw.Execute();
        }
    }

    /// <summary>
    /// 스킵 버튼 클릭시
    /// </summary>
    public void OnClickSkipGambleEffect()
    {
        // Skipping only stops the clip; CheckGambleEffectAni sees it stop on the next frame and
        // shows the rating text.
        if (m_isPlayingAni)
        {
            m_gambleEffect.Stop();
            m_gambleEffect.gameObject.SetActive(false);
            m_whiteFlash.gameObject.SetActive(true);
            m_whiteFlash.Play();
        }
    }

    /// <summary>
    /// 덱 장착 화면 이동 버튼 클릭시
    /// </summary>
    public void OnClickMoveUnitScreen()
    {
        // 맵 숨김
        if(PageMapStory.Instance != null)
        {
            PageMapStory.Instance.OnHide();
        }

        Util.OpenUnitListPage();
    }

    /// <summary>
    /// 페이지를 닫는다.
    /// </summary>
    public void CloseThisPage()
    {
        if (m_isCombine == false || m_isUpdateSoullist == true)
        {
            // The soullist dialogue calls CloseDialogue when it closes; if it is not shown,
            // CloseDialogue is called right away so closing never stalls.
            if (false == Util.ShowFirstSoullistDialogue(m_cardData.EvolutionID, null, CloseDialogue))
           {
                CloseDialogue();
            }
        }
        else
        {
            CloseDialogue();
        }
    }

    public void CloseDialogue()
    {
        // With no confirm callback the page closes itself and marks that auto-open screens should
        // be checked in OnHide.
        if (m_onConfirm != null)
        {
            m_onConfirm.Execute();
        }
        else
        {
            m_isCheckAutoScreen = true;
            sgs_PanelManager.HideLastScreen();
        }
    }

    #region Function

    /// <summary>
    /// UnitAni 불러오기 함수.
    /// </summary>
    private IEnumerator LoadUnitAni()
    {
        // 이 함수를 호출한 같은 프레임에서 제거를 수행할 수 없기 때문에
        // 다음 프레임에 처리해준다.
        yield return new WaitForEndOfFrame();

        // Drops the model from an earlier draw so a fast redraw never leaves two models in place.
        if (m_unitAniObject != null)
        {
            ((UnitAniForNGUI)UnitAniForNGUI.Instance).Delete(m_unitAniObject, false);
            m_unitAniObject = null;
        }

        UIOverModel uiModel = GetComponent<UIOverModel>();
        if (uiModel != null)
        {
            m_unitAniObject = ((UnitAniForNGUI)UnitAniForNGUI.Instance).Create(m_cardData.BaseID, m_cardData.PromotionID,
                uiModel.m_unitAniParent, uiModel.m_unitAniPos, uiModel.m_unitAniRot, uiModel.m_unitAniScale,
                uiModel.m_viewportRect, false, false, false);

            if (m_unitAniObject == null)
            {
                Debug.LogError("유닛을 로드하지 못했습니다.");
                yield break;
            }
        }
    }

    /// <summary>
    /// 가챠 이펙트(연출)이 끝났는지 계속 체크한다.
    /// </summary>
    private IEnumerator CheckGambleEffectAni()
    {
        // Polls once per frame until the clip is no longer playing, whether it ended or was
        // skipped.
        while (true)
        {
            yield return null;
            if (m_gambleEffect.IsPlaying(m_gambleClipName) == false)
	        {
                m_isPlayingAni = false;
                m_skipObject.SetActive(false);

                // start_rating counts from 1, so 1 is index 0; higher ratings are clamped to the
                // last entry. A rating of 0 or less would give a negative index.
                int ratingTextIndex = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.start_rating, m_cardData.BaseID) - 1;
                if (ratingTextIndex >= m_ratingTextAni.Length)
                {
                    ratingTextIndex = m_ratingTextAni.Length - 1;
                }
                m_ratingTextAni[ratingTextIndex].gameObject.SetActive(true);
                m_ratingTextAni[ratingTextIndex].Rewind();
                m_ratingTextAni[ratingTextIndex].Play();
                m_soullist.gameObject.SetActive(CardData.IsSoullist(m_cardData.BaseID));
                break;
	        }
        }
    }

    #endregion Function
}
