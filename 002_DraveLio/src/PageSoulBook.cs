/*
 * Runs the soul collection page, showing one property tab at a time. Each unit flagged for the
 * guide book goes into a grid chosen by its starting rating and is marked owned or not. OnShow
 * shows an empty list and asks the server for guide-book data, and SetSoulbookItemList stores a
 * received list, clears the current tab and opens Light. UpdatePropertyList rebuilds every grid
 * from DB_soul_base and keeps repositioning the table each frame until the page hides. Tapping an
 * item builds a display CardData and opens UnitInfoPopUp.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using LitJson;
using DF;

using System.Linq;

public class PageSoulBook : UIBasePage
{
	private static PageSoulBook m_this;

	/// <summary>
	/// Units the player has, matched to table rows by referenceIndex. It is null after OnHide, and
	/// UpdatePropertyList does nothing until a list is set again.
	/// </summary>
	private List<UnitGuideItemInfo> m_guideItemList;
	/// <summary>
	/// The tab currently built. MAX means none, so the next UpdatePropertyList call always
	/// rebuilds.
	/// </summary>
	private SoulProperty m_curMenuProperty = SoulProperty.MAX;
	private CardData m_selectedUnit;

	public PageTopInfo m_topInfo;

	public UIToggle[] m_propertyToggleMenu;
	public UISprite m_propertySprite;
	public UILabel m_propertyLable;

	public GameObject m_propertyParticle;

	public UIScrollView m_scrollView;
	public UITable m_table;
	public GridManager[] m_heroGridList;

	public GameObject m_npcTalk;

	public UILabel m_curSoulCount;
	public UILabel m_maxSoulCount;

	public GameObject m_illustHolder;

	public static PageSoulBook Instance { get { return m_this; } }

	private void Awake()
	{
		m_this = this;

		// NPC 토킹창
		m_illustHolder.SetActive(false);
		// The holder stays hidden until SetSoulbookItemList runs, so the NPC illustration attached
		// here shows up only together with a list.
		GameObject go = Util.LoadHeroIllust("illust_npc_Haro_01", "ui/prefabs/DialogueCharacter/");
		if (go != null)
		{
			Util.AttachToParent(go.transform, m_illustHolder.transform);
		}
	}

	private void OnDestroy()
	{
		m_this = null;
	}

	public override void OnShow()
	{
		base.OnShow();

		// The input block raised here is removed by the empty-list call below unless
		// App.Instance.m_contentGuide is set.
		PopupManager.Instance.InstInputBlockPopup(false);
		Util.SetGuide(GUIDE_TYPE.SOULBOOK);

		m_npcTalk.SetActive(false);

		// Starting with an empty list makes m_guideItemList non-null and builds the Light tab with
		// every unit shown as not owned while the request is pending.
		SetSoulbookItemList(new List<UnitGuideItemInfo>(), 0);
		PacketManager.Instance.gameClient.RequestUnitGuideBookInfo(SoulProperty.LIGHT);

		m_topInfo.SetMenuName(LocalizationManager.Instance.GetString("UI_lobby_collection_01"));

		// Rows are sorted by key, and those whose computed avail has the guide-book bit are
		// counted; the count stays inside this method.
		List<KeyValuePair<int, object>> list = DB.GetTable(TABLE.DB_soul_base).ToList();
		list.Sort((KeyValuePair<int, object> cmp1, KeyValuePair<int, object> cmp2) => { return cmp1.Key.CompareTo(cmp2.Key); });

		int curTotalSoulCount = 0;

		int nRow = list.Count;
		for (int i = 0; i < nRow; ++i)
		{
			List<object> listRow = list[i].Value as List<object>;

			int avail = CardData.CalculateAvail(DB.GetDecryptionValue<int>(listRow[(int)DB_soul_base.avail]));
			if ((avail & LobbyValues.SOUL_AVAIL_GUIDE_BOOK_UNIT) > 0)
			{
				++curTotalSoulCount;
			}
		}
	}

	public override void OnHide()
	{
		base.OnHide();

		// After the list is cleared, tab clicks log an error and return until a new list is set.
		// The RepositionTable coroutine is stopped by name, which matches how it is started.
		m_guideItemList = null;

		StopCoroutine("RepositionTable");
		Lobby.Instance.ResetUnitAniViewport();
	}

	public void SetSoulbookItemList(List<UnitGuideItemInfo> guideItemList, int curSoulCount)
	{
		m_guideItemList = guideItemList;
		m_curMenuProperty = SoulProperty.MAX;

		OpenLight();

		if(App.Instance.m_contentGuide == false)
		PopupManager.Instance.DestroyInputBlockPopup(false);

		if(!m_illustHolder.activeSelf)
		{
			m_illustHolder.SetActive(true);
		}

	}

	public void OpenLight()
	{
		UpdatePropertyList(SoulProperty.LIGHT);
	}

	public void OpenDark()
	{
		UpdatePropertyList(SoulProperty.DARK);
	}

	public void OpenNature()
	{
		UpdatePropertyList(SoulProperty.NATURE);
	}

	public void OpenCreation()
	{
		UpdatePropertyList(SoulProperty.CREATION);
	}

	public void OpenDestroy()
	{
		UpdatePropertyList(SoulProperty.DESTRUCTION);
	}

	public void OpenSoullist()
	{
	}

	// Toggle property 변경시 불려지는 함수
	public void UpdatePropertyList(SoulProperty property)
	{
		if (m_guideItemList == null)
		{
			Debug.LogError("m_guideItemList가 null입니다.");
			return;
		}

		// Choosing the tab already shown does nothing; SetSoulbookItemList clears the current tab
		// first so a newly set list always rebuilds the grids.
		if (m_curMenuProperty == property)
		{
			return;
		}

		// Only the title sprite and label depend on the tab. An unknown property leaves them
		// unchanged, but the grids are still rebuilt.
		switch(property)
		{
			case SoulProperty.LIGHT:
				{
					m_propertySprite.spriteName = "BookTitle_White";
					m_propertyLable.text = LocalizationManager.Instance.GetString("SYS_hero_attribute_01");
				}
				break;
			case SoulProperty.DARK:
				{
					m_propertySprite.spriteName = "BookTitle_Dark";
					m_propertyLable.text = LocalizationManager.Instance.GetString("SYS_hero_attribute_02");
				}
				break;
			case SoulProperty.NATURE:
				{
					m_propertySprite.spriteName = "BookTitle_Green";
					m_propertyLable.text = LocalizationManager.Instance.GetString("SYS_hero_attribute_03");
				}
				break;
			case SoulProperty.CREATION:
				{
					m_propertySprite.spriteName = "BookTitle_Blue";
					m_propertyLable.text = LocalizationManager.Instance.GetString("SYS_hero_attribute_04");
				}
				break;
			case SoulProperty.DESTRUCTION:
				{
					m_propertySprite.spriteName = "BookTitle_Red";
					m_propertyLable.text = LocalizationManager.Instance.GetString("SYS_hero_attribute_05");
				}
				break;
			case SoulProperty.SOULLIST:
				{
					m_propertySprite.spriteName = "BookTitle_Soul";
					m_propertyLable.text = LocalizationManager.Instance.GetString("SYS_hero_attribute_06");
				}
				break;
			default:
				{

				}
				break;
		}

		// Toggle Menu
		m_curMenuProperty = property;

		// Clear Grid
		int count = m_heroGridList.Length;
		for (int i = 0; i < count; i++)
		{
			m_heroGridList[i].Clear(true);
		}
		
		// Set Grid
		List<int> indexList = DB.GetTable(TABLE.DB_soul_base).Keys.ToList();
		indexList.Sort((int cmp1, int cmp2) => { return cmp1.CompareTo(cmp2); });

		int curSouls = 0;
		int maxSouls = 0;

		int itemListCount = m_guideItemList.Count;
		count = indexList.Count;
		// Each table row is matched against the owned list by a linear search, so the cost grows
		// with rows times owned units.
		for(int i = 0; i < count; ++i)
		{
			int soul_base_index = indexList[i];
			bool isExist = false;
			// Units the player doesn't own show promotion rating 1; owned ones show their
			// highestPromotion.
			int promotionRating = 1;
			for (int j = 0; j < itemListCount; ++j)
			{
				if (m_guideItemList[j].referenceIndex == soul_base_index)
				{
					isExist = true;
					promotionRating = (int)m_guideItemList[j].highestPromotion;
					break;
				}
			}

			int avail = CardData.CalculateAvail(DB.GetInt(TABLE.DB_soul_base, DB_soul_base.avail, soul_base_index));
			if ((avail & LobbyValues.SOUL_AVAIL_GUIDE_BOOK_UNIT) > 0)
			{
				int grid_index = 0;
				// There is one grid per starting rating: start_rating 3 goes into
				// m_heroGridList[2], so no rating may exceed the array length.
				grid_index = DB.GetInt(TABLE.DB_soul_base, DB_soul_base.start_rating, soul_base_index) - 1;

				SoulProperty curSoulProperty = (SoulProperty)DB.GetInt(TABLE.DB_soul_base, DB_soul_base.property, soul_base_index);
				// SOULLIST units appear on every tab, others only on their own property's tab.
				// Both counts cover only the units placed on this tab.
				if (curSoulProperty == SoulProperty.SOULLIST || curSoulProperty == m_curMenuProperty)
				{
					// Keys run 0, 1, 2 across all grids, while names use the count after it is
					// incremented, so the first item is keyed 0 and named with 1.
					ItemSoulBook itemSoulBook = m_heroGridList[grid_index].Add(maxSouls++).GetComponent<ItemSoulBook>();
					itemSoulBook.Set(soul_base_index, isExist, promotionRating);
					itemSoulBook.name = Util.GetGridItemName("soul_book_item", maxSouls);

					if (isExist)
					{
						++curSouls;
					}
				}
			}
		}

		m_curSoulCount.text = curSouls.ToString();
		m_maxSoulCount.text = maxSouls.ToString();

		// Grid Reposition
		count = m_heroGridList.Length;
		for (int i = 0; i < count; i++)
		{
			// An empty grid has its parent hidden so the table leaves no gap for it.
			if (m_heroGridList[i].IsGridEmpty() == false)
			{
				m_heroGridList[i].transform.parent.gameObject.SetActive(true);
				m_heroGridList[i].Reposition();
			}
			else
			{
				m_heroGridList[i].transform.parent.gameObject.SetActive(false);
			}
		}

		m_scrollView.ResetPosition();

		StopCoroutine("RepositionTable");
		// The coroutine restarts after each rebuild and repositions the table at the end of every
		// frame until OnHide stops it.
		StartCoroutine("RepositionTable");

		// The toggle index is the property value minus 1, so the toggles must be ordered by enum
		// value starting from 1.
		m_propertyToggleMenu[(int)m_curMenuProperty - 1].value = true;
	}

	private IEnumerator RepositionTable()
	{
		while (true)
		{
			yield return new WaitForEndOfFrame();
			m_table.Reposition();
		}
	}
	
	/// <summary>
	/// The unit is shown at the highest level its evolution rating allows. The rating's
	/// soul_maxlevel is turned into that level's experience and passed to a new CardData.
	/// </summary>
	public void OnSelectSoulBookItem(int seq, int evolutionRating, int promotionRating)
	{
		m_npcTalk.SetActive(false);

		// UnitInfoPopupUI 열기
		int maxLevel = DB.GetInt(TABLE.DB_soul_rating_info, DB_soul_rating_info.soul_maxlevel, evolutionRating);
		int levelExp = Util.GetUnitLevelExp(maxLevel);

		m_selectedUnit = new CardData(CardData.PLAYER_TYPE.CURRENT_PLAYER, "none", seq, levelExp, evolutionRating, promotionRating, false);
		OpenUnitDetailInfo();
	}

	public void OpenUnitDetailInfo()
	{
		// The sound plays only when ShowScreen returns true, but the popup is looked up and filled
		// either way.
		if (sgs_PanelManager.ShowScreen("UnitInfoPopUp", "UnitInfoPopUp"))
		{
			SoundManager.PlaySFX(Util.LoadAudioClip("sound_ui_attribute", "Sounds/UISound") );
		}

		PageUnitInfoPopup unitInfoPopup = Util.GetPanelComponent<PageUnitInfoPopup>("UnitInfoPopUp");
		if (unitInfoPopup == null)
		{
			Debug.LogError("UnitInfoPopUp에 PageUnitInfoPopup Component가 존재하지 않습니다.");
			return;
		}

		// "Equip" sprite active false
		Transform infoHolder = unitInfoPopup.transform.FindChild("Sprite_Info");
		if (infoHolder != null)
		{
			Transform equipSp = infoHolder.FindChild("Sprite_Equip");
			if (equipSp != null)
			{
				equipSp.gameObject.SetActive(false);
			}
		}

		unitInfoPopup.Set(m_selectedUnit, true);
		SetParticleActive(false);// 속성버튼 눌렀을 때..빛 파티클 죽여야함
	}




	/// <summary>
	/// Does nothing when no particle object is assigned.
	/// </summary>
	public void SetParticleActive(bool setActive)
	{
		if (m_propertyParticle != null)
		{
			m_propertyParticle.SetActive(setActive);
		}
	}

	public void OnClickNPC()
	{
		Util.ShowGuideInfo();
	}
}
