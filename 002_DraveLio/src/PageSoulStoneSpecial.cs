/*
 * Runs the special soul-stone summon page. When shown, it registers itself with PageSoulStone and
 * asks the server for season info. UpdateSpecialSummonInfo then rebuilds a 56-slot grid from a bit
 * mask, sets the current and next season heroes and starts the countdown. Update lowers
 * m_remainSecValue every frame, and UpdateRemainTime redraws the timer from that shared field
 * twice a second. When the value reaches zero, the coroutine asks the server for season info
 * again. Summon results arrive through SuccessSpecialSummon, and SuccessResetSeason clears the
 * stored slot data before rebuilding the grid.
 */
#define ENABLE_DEBUG_LOG

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class PageSoulStoneSpecial : UIBasePage
{
	// ================================================================================================
	// NGUI 멤버 변수들
	
	public GameObject m_currentSeasonHeroIllustPos;
	public UILabel m_currentSeasonHeroName;
	public UISprite m_currentSeasonHeroStar;

	public UITexture m_nextSeasonHeroIcon;
	public UISprite m_nextSeasonHeroStar;
	
	public UILabel m_currentSeasonDate;

	public GridManager m_specialSummonGrid;
	
	public UIButton m_resetSeasonButton;
	
	// ================================================================================================
	// 기본 멤버 변수들
	
	// 시즌 ID (에타 : 1 , 캼시 : 2 , 로제 : 3 , 안젤 : 4 , 마비 : 5)
	private int m_specialSummonSeasonID;
	
	// 서버에서 초기화되기 전까지 남은 소환횟수
	private int m_totalSpecialSummonCount;

	// 다음 시즌 남은 시간
	private float m_remainSecValue;

	// ================================================================================================
	// 프로퍼티들
	
	public int SpecialSummonSeasonID { get { return m_specialSummonSeasonID; } }
	/// <summary>
	/// Counts down in Update and is re-set from each SpecialSummonInfo, and UpdateRemainTime reads
	/// it to draw the timer.
	/// </summary>
	public float RemainSecValue { get { return m_remainSecValue; } }
	
	// ================================================================================================
	#region UNITY_ENGINE_METHODS
	
	void OnDestroy()
	{
		// The back-reference is cleared only while the PageSoulStone instance still exists.
		if (PageSoulStone.Instance != null)
		{
			PageSoulStone.Instance.PageSpecialSummon = null;
		}
	}
	
	public override void OnShow()
	{
		base.OnShow();
		
		// Registers this page as PageSoulStone's special summon page and hides the shared
		// illustration holder while this page shows its own hero; OnHide restores the holder and
		// OnDestroy clears the reference.
		PageSoulStone.Instance.PageSpecialSummon = this;
		PageSoulStone.Instance.m_illustHolder.SetActive(false);
		
		// Nothing is drawn here: the grid, heroes and timer are filled in by
		// UpdateSpecialSummonInfo.
		PacketManager.Instance.gameClient.RequestSpecialSummonSoulInfo();
	}
	
	public override void OnHide()
	{
		base.OnHide();

		PageSoulStone.Instance.m_illustHolder.SetActive(true);
	}
	
	#endregion
	// ================================================================================================
	#region PUBLIC_METHODS
	
	/** 스페셜 소환서 정보업데이트 */
	public void UpdateSpecialSummonInfo(SpecialSummonInfo specialSummonInfo)
	{
		m_specialSummonSeasonID = specialSummonInfo.seasonId;
		m_totalSpecialSummonCount = specialSummonInfo.summonCount;
		m_remainSecValue = specialSummonInfo.remainSec;
		
		// Clearing before adding keeps repeated updates, such as the one after a season reset,
		// from stacking a second set of slots.
		m_specialSummonGrid.Clear(false);

		int gridIndex = 0;
		// Each of the 56 slots maps to one bit of summonData, and slot i is open when bit i is
		// set; for example, summonData 5 (binary 101) opens slots 0 and 2.
		for (int i = 0; i < 56; ++i)
		{
			// 비트연산으로 해당 비트에서 값이 1인지 0인지 체크하여 1이면 오픈됨
			bool isOpen = (((long)specialSummonInfo.summonData & ((long)1 << (int)i)) != 0) ? true : false;

			ItemSoulStoneSpecial itemSoulStoneSpecial = m_specialSummonGrid.Add(gridIndex++).GetComponent<ItemSoulStoneSpecial>();
			itemSoulStoneSpecial.SetData(i, isOpen);
			// gridIndex has already been incremented, so item names are numbered from 1, while
			// SetData gets the 0-based slot i.
			itemSoulStoneSpecial.name = Util.GetGridItemName("soulstone_special_item", gridIndex);
		}
		m_specialSummonGrid.Reposition();

		// Stopping first ensures only one countdown runs when season info arrives again.
		StopAllCoroutines();
		StartCoroutine("UpdateRemainTime");

		UpdateSeasonHero();
		UpdateResetSeasonButtonState();
	}

	public void UpdateSeasonHero()
	{
		// Each table row is a list of encrypted columns. Column 0 is the season, and the first row
		// for this season whose column 1 equals 3 supplies the hero's item info ID in column 2.
		List<object> dataList = Enumerable.ToList(DB.GetTable(DF.TABLE.DB_soul_special_summon).Values);
		int listCount = dataList.Count;
		
		int currentSeasonHeroID = 0;
		for (int loop = 0; loop < listCount; ++loop)
		{
			List<object> recorder = dataList[loop] as List<object>;
			if (DB.GetDecryptionValue<int>(recorder[0]) == m_specialSummonSeasonID &&
			    DB.GetDecryptionValue<int>(recorder[1]) == 3)
			{
				currentSeasonHeroID = DB.GetDecryptionValue<int>(recorder[2]);	
				break;
			}	
		}
		
		// With no matching row the method stops here, leaving the hero name, star and next-season
		// preview unchanged.
		if (currentSeasonHeroID <= 0)
		{
			Debug.LogError("BestItemInfoID가 0입니다");
			return;
		}
		
		// 아이템인포의 소울이 아닌경우 처리하기
		ITEM_INFO_TYPE itemTypeValue =
			(ITEM_INFO_TYPE)Util.GetEnumType<ITEM_INFO_TYPE>(HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_type,
			                                                              currentSeasonHeroID, false));
		if (itemTypeValue != ITEM_INFO_TYPE.SOUL)
		{
			Debug.LogError("itemType이 Soul이 아닙니다 : ItemType : " + itemTypeValue);
			return;
		}

		// The item's content column holds a soul stone ID. Its base index plus one selects the
		// illustration, and its last digit picks the star sprite; for example, 6324 % 10 = 4.
		int soulStoneInfoID = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.content, currentSeasonHeroID);
		GameObject heroIllustObj = Util.LoadHeroIllust(CardData.GetBaseIndex(soulStoneInfoID) + 1);
		
		// The season guide is set only when the illustration loads and the soul stone ID is one of
		// the five listed values.
		if (heroIllustObj != null)
		{
			Util.AttachToParent(heroIllustObj.transform , m_currentSeasonHeroIllustPos.transform);

			// 시즘별 영웅 길드보기 처리		
			switch (soulStoneInfoID)
			{
			
			case 6324: // egypt
				Util.SetGuide(GUIDE_TYPE.SOULSTONE_SPECIAL_SEASON1);
				break;
			case 6424: // cash
				Util.SetGuide(GUIDE_TYPE.SOULSTONE_SPECIAL_SEASON2);
				break;
			case 6444: // rose
				Util.SetGuide(GUIDE_TYPE.SOULSTONE_SPECIAL_SEASON3);
				break;
			case 6434: // angel
				Util.SetGuide(GUIDE_TYPE.SOULSTONE_SPECIAL_SEASON4);
				break;
			case 6454: // mummy
				Util.SetGuide(GUIDE_TYPE.SOULSTONE_SPECIAL_SEASON5);
				break;
			}
		}
		
		int heroTableID = CardData.GetBaseIndex(soulStoneInfoID);
		
		m_currentSeasonHeroName.text = HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_soul_base, DF.DB_soul_base.npcname, heroTableID, true);
		m_currentSeasonHeroStar.spriteName = Util.GetBigStarSpriteName((soulStoneInfoID % 10));

		// Seasons wrap after 5, so season 5 previews season 1.
		int nextSeasonID = m_specialSummonSeasonID + 1;

		if (nextSeasonID > 5)
		{
			nextSeasonID = 1;
		}

		// Repeats the lookup above for the next season's hero, which is shown as an icon and star
		// rather than an illustration.
		int nextBestEvolutionItemInfoID = 0;

		for (int loop = 0; loop < listCount; ++loop)
		{
			List<object> recorder = dataList[loop] as List<object>;
			if (DB.GetDecryptionValue<int>(recorder[0]) == nextSeasonID &&
			    DB.GetDecryptionValue<int>(recorder[1]) == 3)
			{
				nextBestEvolutionItemInfoID = DB.GetDecryptionValue<int>(recorder[2]);
				break;
			}
		}

		if (nextBestEvolutionItemInfoID <= 0)
		{
			Debug.LogError("BestEvolutionID가 0입니다");
			return;			
		}
		
		// 아이템인포의 소울이 아닌경우 처리하기
		ITEM_INFO_TYPE nextItemTypeValue =
			(ITEM_INFO_TYPE)Util.GetEnumType<ITEM_INFO_TYPE>(HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_type,
		                                                              nextBestEvolutionItemInfoID, false));
		if (nextItemTypeValue != ITEM_INFO_TYPE.SOUL)
		{
			Debug.LogError("itemType이 Soul이 아닙니다 : ItemType : " + nextItemTypeValue);
			return;
		}

		int nextSoulStoneInfoID = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.content, nextBestEvolutionItemInfoID);
		
		m_nextSeasonHeroIcon.mainTexture = Util.LoadUnitIcon(CardData.GetBaseIndex(nextSoulStoneInfoID) + 1);

		m_nextSeasonHeroStar.spriteName = Util.GetIconStarSpriteName((nextSoulStoneInfoID % 10));
	}

	public void SuccessSpecialSummon(SpecialSummonInfo specialSummonInfo, int index, ItemResultInfo itemResultInfo)
	{
		UpdateResetSeasonButtonState();
		
		// UpdateRemainTime reads m_remainSecValue on every tick, so the running timer follows the
		// new value without a restart. The drawn item is then handed to the check panel to
		// animate.
		m_totalSpecialSummonCount = specialSummonInfo.summonCount;
		m_remainSecValue = specialSummonInfo.remainSec;

		PageSoulStoneSpecialCheck pageSoulStoneSpecialCheck = Util.GetPanelComponent<PageSoulStoneSpecialCheck>("SoulStone_SpecialSummonCheck");
		pageSoulStoneSpecialCheck.SuccessSummon(index, itemResultInfo);
	}
	
	/** 특별소환에 이용되는 슬롯 오픈 처리 */
	public void OpenSpecialSummonSlot(int index, int evolutionID)
	{
		// Matches the slot by its Index rather than its grid position and opens only the first
		// match.
		List<GridItem> gridList = m_specialSummonGrid.ITEMS;
		int gridCount = gridList.Count;
		
		for (int i = 0; i < gridCount; ++i)
		{
			ItemSoulStoneSpecial itemSoulStoneSpecial = gridList[i].GetComponent<ItemSoulStoneSpecial>();
			if (itemSoulStoneSpecial.Index == index)
			{
				itemSoulStoneSpecial.OpenSlot(evolutionID);
				break;
			}
		}
	}
	
	#endregion
	// ================================================================================================
	#region UPDATE_METHOD
	
	public void Update()
	{
		// 시즌 리프레시 시간 감소
		if (m_remainSecValue > 0)
		{
			m_remainSecValue -= RealTime.deltaTime;

			// Clamped at zero so that UpdateRemainTime's loop ends and the timer reads 00:00:00.
			if (m_remainSecValue < 0)
			{
				m_remainSecValue = 0;
			}
		}
	}
	
	#endregion
	// ================================================================================================
	#region EVENT_METHODS
	
	public void OnClickSummonItemList()
	{
		sgs_PanelManager.ShowScreen("SoulStone_SummonItemList", "SoulStone_SummonItemList", true, false, false, false, false);
	}

	public void OnClickResetSeason()
	{
		// A reset costs 500 arcane stones. With fewer, the shortage message shows and no confirm
		// dialog opens.
		if (500 > App.Instance.m_userData.ArcaneStone)
		{
			PopupManager.Instance.InstSimpleMessagePopup("SYS_summon_soulstone_01", true);
			return;
		}		
		
		// The same 500 is formatted into the localized confirm text, and only OK calls
		// RequestResetSeason.
		string str = string.Format(LocalizationManager.Instance.GetString("SYS_summon_resetseason_01"), 500); 
		
		Util.ShowOkCancelDialog(str, new EventDelegate.Callback(RequestResetSeason), null, false, true);
	}
	
	public void RequestResetSeason()
	{
		PacketManager.Instance.gameClient.RequestSpecialSummonSoulReset();
	}
	
	public void SuccessResetSeason(SpecialSummonInfo specialSummonInfo)
	{
		// 슬롯 정보 초기화하기 (스페셜소환으로 오픈된 슬롯들 닫기)
		
		PrivateDBManager.Instance.m_specialSummonSlotInfo.Clear();
		
		
		UpdateSpecialSummonInfo(specialSummonInfo);
	}
	
	public void OnClickNPC()
	{
		Util.ShowGuideInfo();
	}
	
	#endregion
	// ================================================================================================
	#region PRIVATE_METHODS
	
	private void UpdateResetSeasonButtonState()
	{
		
	}
	
	
	IEnumerator UpdateRemainTime()
	{
		// Waits half a second before each redraw, so the first text appears after 0.5 s. For
		// example, 3725 s renders "01:02:05", and a zero hour, minute or second field adds " 00:"
		// or " 00" with a leading space.
		while (m_remainSecValue > 0)
		{
			yield return new WaitForSeconds(0.5f);

			TimeSpan time = TimeSpan.FromSeconds(m_remainSecValue);

			string timeText = null;

			if (time.Days > 0)
			{
				timeText += time.Days.ToString() + LocalizationManager.Instance.GetString("SYS_game_time_day_01") + " ";
			}			
			
			if (time.Hours > 0)
			{
				timeText += time.Hours.ToString("00") + ":";
			}
			else
			{
				timeText += " 00:";
			}
			
			if (time.Minutes > 0)
			{
				timeText += time.Minutes.ToString("00") + ":";
			}
			else
			{
				timeText += " 00:";
			}

			if (time.Seconds > 0)
			{
				timeText += time.Seconds.ToString("00");
			}
			else
			{
				timeText += " 00";
			}
			
			m_currentSeasonDate.text = timeText;
		}

		// Reached once Update has driven the value to zero; the page then asks the server for
		// season info again.
		m_currentSeasonDate.text = "00:00:00";
		
		PacketManager.Instance.gameClient.RequestSpecialSummonSoulInfo();
	}
	
	#endregion
}
