using UnityEngine;
using HelperExtensions;

/// <summary>
/// 일반 영혼석 만들기 정보 표시할 Item
/// </summary>
public class ItemSoulStoneNormal : MonoBehaviour
{
	// 유닛 조각 정보
	private SoulPieceInfo m_soulPieceInfo;
	// 유닛 조각 인덱스
	private int m_soulPieceIndex;
	// 잔여 시간(초)
	private float m_remainSecValue;
	// 영혼석 만들기 시간(초)
	private float m_completeTime;
	// 완료 했는지 체크
	private bool m_isComplete = false;
	// 만들기 가능 체크
	private bool m_isPossibleMake = false;
	// 영혼석을 만드는데 필요한 영혼석 개수
	private int m_secPerArcaneStone;
	// 유닛 만들기 필요한 조각 개수
	private int m_needSoulPieceValue;
	// 아이콘
	public UITexture m_soulStoneIcon;
	// 이름
	public UILabel m_name;
	// 만들기 버튼
	public GameObject m_makeButton;
	// 만들기
	public GameObject m_make;
	// 보유 영혼의 조각
	public UILabel m_currentSoulPieceCount;
	// 필요한 영혼의 조각
	public UILabel m_needSoulPieceCount;
	// 필요한 시간
	public UILabel m_needMakingTime;
	// 만드는 시간
	public GameObject m_makeTime;
	// 아케인 스톤 만드는 중 버튼
	public UIButton m_makingTextButton;
	// 즉시 만들기 버튼
	public UIButton m_makeImmediatelyMakeButton;
	// 진행 바
	public UISlider m_makeProgressBar;
	// 잔여 시간
	public UILabel m_remainTime;
	// 필요한 비전 스톤
	public UILabel m_requireArcaneStone;
	// 완료 만들기
	public GameObject m_completeMake;
	
	/// <summary>
	/// 초기화
	/// </summary>
	public void Set(SoulPieceInfo info)
	{
		// A non-positive index is rejected before any field is written, so the item keeps whatever
		// it showed before.
		if (info.soulPieceIndex <= 0)
		{
			Debug.Log("soulPieceIndex가 0보다 작거나 같습니다.");
			return;
		}

		// 데이터 세팅
		m_soulPieceInfo = info;
		m_soulPieceIndex = info.soulPieceIndex;
		// The soul piece row maps to a soul id, and the display name is read from the soul base
		// table through that id rather than the piece index.
		int soulIndex = DB.GetInt(DF.TABLE.DB_soul_piece, DF.DB_soul_piece.soul_id, m_soulPieceIndex);
		if (soulIndex <= 0)
		{
			Debug.Log("DB_soul_piece의 soul_id가 없습니다.");
			return;
		}
		m_name.text = DB.GetString(DF.TABLE.DB_soul_base, DF.DB_soul_base.npcname, soulIndex);


		// 아이콘 세팅
		m_soulStoneIcon.mainTexture = Util.LoadItemInfoIcon(m_soulPieceIndex);

		// 만들고 있는 중인지 체크
		m_isComplete = false;
		// Three states are shown: building and done, building with time left, and not building.
		if (m_soulPieceInfo.isBuilding == true)
		{
			// 완료가 되었는지 체크
			if (m_soulPieceInfo.remainTimeToComplete <= 0)
			{
				// Setting this stops Update from counting down, so a finished build shows the
				// receive state without any further work.
				m_isComplete = true;
				m_completeMake.SetActive(true);
				m_make.SetActive(false);
				m_makeTime.SetActive(false);
			}
			else // 만드는 중
			{
				// 잔여 시간 세팅
				m_remainSecValue = info.remainTimeToComplete;

				m_makeTime.SetActive(true);
				// Only the VIP check decides whether the instant-complete button or the plain
				// "making" label is shown.
				if (Util.IsOpenVIPContents(DF.DB_VIP_Service.soul_piece_immed_makable))
				{
					m_makeImmediatelyMakeButton.gameObject.SetActive(true);
					m_makingTextButton.gameObject.SetActive(false);
				}
				else
				{
					m_makeImmediatelyMakeButton.gameObject.SetActive(false);
					m_makingTextButton.gameObject.SetActive(true);
				}
				m_make.SetActive(false);
				m_completeMake.SetActive(false);

				// These values are only read while building, and Update divides by both of them,
				// so a zero in either table column gives a division by zero or an infinite
				// progress value.
				m_completeTime = DB.GetInt(DF.TABLE.DB_soul_piece, DF.DB_soul_piece.complete_time, m_soulPieceIndex);
				m_secPerArcaneStone = DB.GetInt(DF.TABLE.DB_soul_piece, DF.DB_soul_piece.sec_per_arcanestone, m_soulPieceIndex);
			}
		}
		else
		{
			// This flag is only ever set and never read in this class.
			m_isPossibleMake = true;

			m_makeButton.SetActive(true);

			m_make.SetActive(true);
			m_makeTime.SetActive(false);
			m_completeMake.SetActive(false);


			// 영혼석 만들기 필요한 조각 개수 세팅
			m_needSoulPieceValue = DB.GetInt(DF.TABLE.DB_soul_piece, DF.DB_soul_piece.soul_counter, m_soulPieceIndex);
			m_currentSoulPieceCount.text = Util.GetNumberCommaString(m_soulPieceInfo.soulPieceCount);
			m_needSoulPieceCount.text = Util.GetNumberCommaString(m_needSoulPieceValue);

			// 시간 세팅			
			System.TimeSpan createTime = System.TimeSpan.FromSeconds(DB.GetInt(DF.TABLE.DB_soul_piece, DF.DB_soul_piece.complete_time, m_soulPieceIndex));
			// Starting from null works because string concatenation treats null as empty. 3,725
			// seconds gives "1 : 2 : 5", and 45 seconds gives " 00 : 00 : 45". Nonzero parts are
			// not zero-padded.
			string displayTime = null;
			if (createTime.Days > 0)
			{
				displayTime += createTime.Days.ToString() + LocalizationManager.Instance.GetString("SYS_game_time_day_01") + " ";
			}
			
			if (createTime.Hours > 0)
			{
				displayTime += createTime.Hours.ToString() + " : ";
			}
			else
			{				
				displayTime += " 00 : ";
			}

			if (createTime.Minutes > 0)
			{
				displayTime += createTime.Minutes.ToString() + " : ";
			}
			else
			{
				displayTime += "00 : ";
			}

			if (createTime.Seconds > 0)
			{
				displayTime += createTime.Seconds.ToString();
			}
			else
			{
				displayTime += "00";
			}

			m_needMakingTime.text = displayTime;

			// 색상 변경
			UIButton uiButton = m_soulStoneIcon.GetComponent<UIButton>();
			if (uiButton != null)
			{
				// The icon is greyed out while the owned pieces are below the required count.
				// OnClickCreateSoulStone applies the same comparison.
				if (m_soulPieceInfo.soulPieceCount < m_needSoulPieceValue)
				{
					uiButton.defaultColor = Color.gray;
					uiButton.hover = Color.gray;
					uiButton.pressed = Color.gray;
				}
				else
				{
					uiButton.defaultColor = Color.white;
					uiButton.hover = Color.white;
					uiButton.pressed = Color.white;
				}
			}
		}		
	}

	/// <summary>
	/// 영혼조각이 없는 영혼석 세팅
	/// </summary>
	/// <param name="soulStoneIndex"></param>
	public void SetEmptySoulStone(int soulStoneIndex)
	{
		// Used for stones with no owned pieces. m_soulPieceInfo is left as it was, so a click on
		// create must not reach it for such an item.
		if (soulStoneIndex <= 0)
		{
			Debug.Log("soulPieceIndex가 0보다 작거나 같습니다.");
			return;
		}
		m_isPossibleMake = false;
		m_soulPieceIndex = soulStoneIndex;
		int soulIndex = DB.GetInt(DF.TABLE.DB_soul_piece, DF.DB_soul_piece.soul_id, m_soulPieceIndex);
		if (soulIndex <= 0)
		{
			Debug.Log("DB_soul_piece의 soul_id가 없습니다.");
			return;
		}

		// 아이콘 세팅
		m_soulStoneIcon.mainTexture = Util.LoadItemInfoIcon(m_soulPieceIndex);

		m_name.text = DB.GetString(DF.TABLE.DB_soul_base, DF.DB_soul_base.npcname, soulIndex);		
		m_makeButton.SetActive(false);
		m_isComplete = false;
		m_make.SetActive(true);
		m_makeTime.SetActive(false);
		m_completeMake.SetActive(false);

		// 영혼석 만들기 필요한 조각 개수 세팅
		m_needSoulPieceValue = DB.GetInt(DF.TABLE.DB_soul_piece, DF.DB_soul_piece.soul_counter, m_soulPieceIndex);
		m_currentSoulPieceCount.text = "0";
		m_needSoulPieceCount.text = Util.GetNumberCommaString(m_needSoulPieceValue);
	}


	/// <summary>
	/// 영혼석 만들기
	/// </summary>
	public void OnClickCreateSoulStone()
	{
		// The piece count is checked here before asking for confirmation. The build itself is
		// decided by the server request.
		if (m_soulPieceInfo.soulPieceCount < m_needSoulPieceValue)
		{
			PopupManager.Instance.InstSimpleMessagePopup("SYS_soulpiece_need_01", true);
			return;
		}

		Util.ShowOkCancelDialog("SYS_summon_check_01", RequestCreateSoul, null, true);
	}

	/// <summary>
	/// 영혼석 생성요청
	/// </summary>
	public void RequestCreateSoul()
	{
		// 비전의 돌을 사용해서 영혼석 만들기 패킷 보내기
		PacketManager.Instance.gameClient.RequestBuildSoulWithPiece(m_soulPieceIndex);
	}

	/// <summary>
	/// 아케인 스톤 만들기
	/// </summary>
	public void OnClickMakeArcaneStone()
	{
		if (Util.IsOpenVIPContents(DF.DB_VIP_Service.soul_piece_immed_makable))
		{
			// Both instant completion and receiving a unit add a hero, so both stop when the unit
			// list is at its limit.
			if (App.Instance.m_gameUnitList.Count >= App.Instance.m_userData.m_unitLimitCount)
			{
				Util.ShowOkDialog("SYS_hero_slotfull_01", Util.OpenUnitListPage, true, true, null, true);
				return;
			}

			// 아케인 스톤을 즉시 만들기
			int requireArcaneStoneCount = (((int)m_remainSecValue) / m_secPerArcaneStone) + 1;
			if (requireArcaneStoneCount > App.Instance.m_userData.ArcaneStone)
			{
				PopupManager.Instance.InstSimpleMessagePopup("SYS_summon_soulstone_01");
				return;
			}
			// The cost is taken from the local countdown at click time, and Update keeps
			// decreasing it while the dialog is open.
			string arcaneStoneMessage = string.Format(LocalizationManager.Instance.GetString("SYS_summon_instance_01"), requireArcaneStoneCount);
			Util.ShowOkCancelDialog(arcaneStoneMessage, RequestMakeArcaneStone, null, false);
		}
		else
		{
			// 즉시 만들기가 VIP 오픈 안되었음을 팝업
			PopupManager.Instance.InstSimpleMessagePopup("UI_herosummon_normal_08");
		}
	}

	/// <summary>
	/// 비전의 돌을 사용해서 영혼석 만들기
	/// </summary>
	private void RequestMakeArcaneStone()
	{
		PacketManager.Instance.gameClient.RequestBuildSoulCompleteWithArcaneStone(m_soulPieceIndex);
	}

	/// <summary>
	/// 유닛 받기
	/// </summary>
	public void OnClickReceiveUnit()
	{
		if (App.Instance.m_gameUnitList.Count >= App.Instance.m_userData.m_unitLimitCount)
		{
			Util.ShowOkDialog("SYS_hero_slotfull_01", Util.OpenUnitListPage, true, true, null, true);
			return;
		}
		PacketManager.Instance.gameClient.RequestBuildSoulCondition(m_soulPieceIndex);
	}

	/// <summary>
	/// 모으고 있는 중에 잔여 시간 갱신해서 보여줌
	/// </summary>
	private void Update()
	{
		// 영혼석 만들기를 완료를 안했다면, 그리고 모으고 있는 중일 때
		if (m_isComplete == false && m_soulPieceInfo.isBuilding == true)
		{
			// 잔여 시간 처리
			m_remainSecValue -= RealTime.deltaTime;
			
			// 0보다 적으면 0으로 조절
			if (m_remainSecValue <= 0)
			{
				// The countdown runs on unscaled RealTime, so it keeps going when the time scale
				// is paused. Finishing requests fresh piece data once, and m_isComplete keeps that
				// from repeating.
				m_isComplete = true;
				m_remainSecValue = 0;
				m_remainTime.text = "00:00";
				m_requireArcaneStone.text = "1";
				m_makeProgressBar.value = 0;

				// 현재 유저의 소유 중인 영혼의 조각 재세팅
				PacketManager.Instance.gameClient.RequestOwnSoulPieceInfo();
			}
			else
			{
				System.TimeSpan remainTime = System.TimeSpan.FromSeconds(m_remainSecValue);
				
				// Unlike the setup display, hours and minutes that are zero are skipped here. 65
				// seconds shows as "1 : 5", not "00 : 01 : 05".
				string displayTime = null;
				if (remainTime.Days > 0)
				{
					displayTime += remainTime.Days.ToString() + LocalizationManager.Instance.GetString("SYS_game_time_day_01");
				}
				
				if (remainTime.Hours > 0)
				{
					displayTime += remainTime.Hours.ToString() + " : ";
				}
				
				if (remainTime.Minutes > 0)
				{
					displayTime += remainTime.Minutes.ToString() + " : ";
				}
				
				displayTime += remainTime.Seconds.ToString();
				
				m_remainTime.text = displayTime;

				// 비전의 돌 총 필요값
				int arcaneStoneCount = ((int)m_remainSecValue / m_secPerArcaneStone) + 1;
				m_requireArcaneStone.text = ( arcaneStoneCount > 0 ? arcaneStoneCount.ToString() : "1");

				// 게이지 Setting
				m_makeProgressBar.value = 1 - (m_remainSecValue / m_completeTime);
			}
		}
	}

	/// <summary>
	/// 아이콘 클릭
	/// </summary>
	public void OnClickIcon()
	{
		PopupManager.Instance.InstItemExplainPopup(m_soulPieceIndex);
	}
}
