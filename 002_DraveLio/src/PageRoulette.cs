/*
 * Runs a roulette of several boards that spin against server results. OnShow requests the roulette
 * state, resets the stop cursor and result slots, fills the boards from the roulette table and
 * computes the pin angle. Start spins every board; each stop response then halts the board at the
 * cursor and advances it. When no board is spinning, OnSpinStop checks for a jackpot. Free or paid
 * start, the gold cost row and the blank markers come from the VIP play count and the server's
 * blank count.
 */
using System.Collections.Generic;
using HelperExtensions;
using UnityEngine;

/// <summary>
/// 룰렛 페이지.
/// </summary>
public class PageRoulette : UIBasePage
{
	private static PageRoulette m_this;
	private short m_drawBlankCount;
	/// <summary>
	/// Index of the next board to stop; OnClickStart resets it to 0 and each stop response advances
	/// it by one.
	/// </summary>
	private short m_stopBoardIndex;
	/// <summary>
	/// Per-board result content index from the server; -1 means that board's result is not decided
	/// yet.
	/// </summary>
	private short[] m_resultItemID;
	private float m_pinAngleOnRoulette;

	public GameObject m_freeStartContent;
	public GameObject m_payStartContent;
	public GameObject m_pin;				// 핀
	public List<UIToggle> m_drawBlank;		// 꽝 개수
	public List<SpinManager> m_board;		// 판
	public UIButton m_startButton;			// 시작 버튼
	public UIButton m_stopButton;			// 멈춤 버튼
	public UILabel m_startPayCost;

	/// <summary>
	/// Singleton instance.
	/// </summary>
	public static PageRoulette Instance
	{
		get { return m_this; }
	}

	private void Awake()
	{
		m_this = this;
	}

	private void OnDestroy()
	{
		m_this = null;
	}

	public override void OnShow()
	{
		base.OnShow();

		// 최초 요청 시작
		PacketManager.Instance.gameClient.RequestRouletteInfo();

		// 초기화
		App.Instance.GameMode = GAME_MODE.ROULETTE;
		m_drawBlankCount = 0;
		m_stopBoardIndex = 0;
		m_resultItemID = new short[m_board.Count];
		m_pinAngleOnRoulette = SpinUtils.PositionToDegreeAngle(m_pin.transform.localPosition.y, m_pin.transform.localPosition.x);

		SetRouletteContent();
		UpdateRoulette();
	}

	public override void OnEscape()
	{
		OnClickClose();
	}

	/// <summary>
	/// 룰렛 컨텐츠를 설정한다.
	/// </summary>
	public void SetRouletteContent()
	{
		bool hasContent = true;
		for (int spin = 0; spin < m_board.Count; spin++)
		{
			// Once a board has fewer than ten contents, hasContent stays false, so that board and
			// every later one call AddContentFromChild. E.g. with boards of 10, 4 and 12 contents,
			// the second and third make the call.
			hasContent &= m_board[spin] != null ? 10 <= m_board[spin].ContentCount : false;
			if (hasContent == false)
			{
				m_board[spin].AddContentFromChild();
			}
		}

		if (hasContent == true)
		{
			Debug.Log("[PageRoulette-SetRouletteContent] Already has contents on the board.");
			return;
		}

		int groupNum = 0;
		DF.DB_roulette rouletteItemIDKey = DF.DB_roulette.item_id_0;
		SpinContent content = null;
		ItemRouletteContent item = null;

		for (int itemCount = 0; itemCount < 10; itemCount++)
		{
			rouletteItemIDKey = (DF.DB_roulette)System.Enum.Parse(typeof(DF.DB_roulette), "item_id_" + itemCount);

			for (int spin = 0; spin < m_board.Count; spin++)
			{
				if (m_board[spin] == null)
					continue;

				groupNum = spin + 1;
                content = m_board[spin].AddContent(itemCount).GetComponent<SpinContent>();
				item = content.GetComponent<ItemRouletteContent>();
				
				if (item != null)
				{
					// For slot N the item ID comes from column item_id_N in row board + 1, so each
					// board reads its own table row.
					item.Set(1, DF.TABLE.DB_roulette.GetInt(rouletteItemIDKey, groupNum));
					item.name = string.Format("Content_{0}", itemCount);
				}
			}
		}

		for (int spin = 0; spin < m_board.Count; spin++)
		{
			m_board[spin].Reposition();
		}
	}

	public void OnClickStart()
	{
		// The first play is free. After that, the start needs the table cost for the current play
		// count, and a buy-gold prompt opens when gold is short.
		if (IsNeedPay() == true
			&& App.Instance.m_userData.Gold < DF.TABLE.DB_contents_cost.GetInt(DF.DB_contents_cost.roulette_play_cost, GetRoulettePlayCostRow()) )
		{
			Util.ShowOkCancelDialog("SYS_gold_need_01", BuyGold);
			return;
		}

		m_stopBoardIndex = 0;
		for (int index = 0; index < m_board.Count; index++)
		{
			m_resultItemID[index] = -1;
		}

		for (int spin = 0; spin < m_board.Count; spin++)
		{
			if (m_board[spin] == null)
				continue;

			m_board[spin].SpinStart();
		}

		UpdateInputBlock();
		m_startButton.isEnabled = false;
	}

	public void OnClickStop()
	{
		if (m_board.Count <= m_stopBoardIndex)
			return;

		// 정지 요청.
		if (IsSpinningRoulette() == true)
		{
			// Each click only sends a request while a board spins; boards are halted one at a time
			// in ResponseRouletteStop.
			PacketManager.Instance.gameClient.RequestRoulettePlay();
		}
	}

    public void OnClickClose()
    {
        if ( IsSpinningRoulette() == true )
        {
            Util.ShowOkCancelDialog( "SYS_roulette_spinning_01", OnClose );
        }
        else
        {
            OnClose();
        }
    }

	public void OnSpinStart()
	{
		UpdateRoulette();
	}

	public void OnSpinStop()
	{
		UpdateRoulette();
		if (3 <= m_drawBlankCount)
		{
			sgs_PanelManager.ShowScreen("RouletteConfirm", "RouletteBlankJackpot");
		}

		if (IsSpinningRoulette() == true)
			return;

		bool hasSameResult = true;
		int board = 0;
		int prevItemGroup = -1;
		int currentItemGroup = -1;
		for (; board < m_board.Count; board++)
		{
			if (m_resultItemID[board] < 0)
			{
				continue;
			}

			prevItemGroup = currentItemGroup;
            // All decided boards must map to equal, nonzero item IDs for a jackpot. E.g. 7, 7, 7
            // matches, while 7, 0, 7 breaks at the second board. With fewer than two decided
            // boards nothing is compared and the jackpot screen opens.
            currentItemGroup = DF.TABLE.DB_roulette.GetInt((DF.DB_roulette)System.Enum.Parse(typeof(DF.DB_roulette), "item_id_" + m_resultItemID[board]), board + 1);

			if (prevItemGroup < 0)
				continue;

			hasSameResult &= currentItemGroup != 0 && prevItemGroup == currentItemGroup;
			if (hasSameResult == false)
			{
				Debug.Log("[PageRoulette-OnSpinStop] has the draw a blank. or not eqaul the result item.");
				break;
			}
		}

		if (hasSameResult == true)
		{
			sgs_PanelManager.ShowScreen("RouletteConfirm", "RouletteJackpot");
		}
	}

	public void OnClose()
	{
		sgs_Screen curScreen = sgs_PanelManager.GetCurrentScreen();

		PopupManager.Instance.DestroyAllPopupPrefab();
		// Popups are destroyed first; the parent screen is shown only when the current screen is
		// not a main screen.
		if ((curScreen.m_isMainScreen == false))
		{		
			sgs_PanelManager.ShowParentScreen();
		}
	}

	public void ResponseRouletteInfo(RouletteInfo information)
	{
		m_drawBlankCount = information.todaySkullCount;

		for (int board = 0; board < m_board.Count; board++)
		{
			m_resultItemID[board] = information.rouletteResult[board];
			if (m_resultItemID[board] < 0)
			{
				// An undecided board restarts spinning only after an earlier board in this loop
				// was placed, so a state with no results leaves every board still.
				if (0 < m_stopBoardIndex)
				{
					m_board[board].SpinStart();
				}
				continue;
			}

			SpinContent content = m_board[m_stopBoardIndex].GetContent(information.rouletteResult[m_stopBoardIndex]);
			if (null != content)
			{
				Debug.LogWarning("[PageRoulette-ResponseRouletteInfo] Board Index : " + m_stopBoardIndex
							+ ", Content Angle : " + content.Angle + ", Pin Angle : " + m_pinAngleOnRoulette);
				// The board turned is the one at m_stopBoardIndex, not board; the two match when
				// decided results come first. E.g. results 3, -1, -1 place board 0 and spin the
				// other two.
				m_board[m_stopBoardIndex].StartOnAngle(m_pinAngleOnRoulette - content.Angle);
			}
			m_stopBoardIndex++;
		}
		
		UpdateRoulette();
	}

	public void ResponseRouletteStop(RouletteInfo information)
	{
		m_drawBlankCount = information.todaySkullCount;

		for (int board = 0; board < m_board.Count; board++)
		{
			m_resultItemID[board] = information.rouletteResult[board];
		}
		
		if ( m_stopBoardIndex < m_board.Count &&
				m_board[m_stopBoardIndex] != null && m_board[m_stopBoardIndex].IsSpinning == true )
		{
			SpinContent content = m_board[m_stopBoardIndex].GetContent(information.rouletteResult[m_stopBoardIndex]);
			if (null != content)
			{
				Debug.LogWarning("[PageRoulette-ResponseRouletteStop] Board Index : " + m_stopBoardIndex
							+ ", Content Angle : " + content.Angle + ", Pin Angle : " + m_pinAngleOnRoulette);
				m_board[m_stopBoardIndex].SpinStop(content.Angle, m_pinAngleOnRoulette);
			}
		}

		// The cursor advances even when no board was stopped, so every stop response uses up one
		// board.
		m_stopBoardIndex++;

		if(m_board.Count <= m_stopBoardIndex)
		{
			Debug.Log("[PageRoulette-ResponseRouletteStop] The last board is stopped. Increase the roulette play count. : " + App.Instance.m_userData.m_vipData.RoulettePlayCount + " -> " + ( App.Instance.m_userData.m_vipData.RoulettePlayCount + 1));
			// The local play count rises after the last board, which moves IsNeedPay and the cost
			// row on to the next play.
			App.Instance.m_userData.m_vipData.RoulettePlayCount++;
		}
	}

	public void BuyGold()
	{
		Util.OpenShopPage(SHOP_MENU.GOLD);
	}

	private void UpdateInputBlock()
	{
		bool isSpin = IsSpinningRoulette();
		// 회전
		m_startButton.isEnabled = !isSpin;
		m_startButton.gameObject.SetActive(!isSpin);
		// 정지
		m_stopButton.isEnabled = isSpin;
		m_stopButton.gameObject.SetActive(isSpin);
	}

	private void UpdateDrawBlank()
	{
		// 꽝 표시
		for (int blankCount = 0; blankCount < 3; blankCount++)
		{
			// Toggles below the blank count light up, e.g. a count of 2 turns on the first two of
			// the three.
			m_drawBlank[blankCount].value = blankCount < m_drawBlankCount;
		}
	}

	private void UpdateStartButton()
	{
		bool needPay = IsNeedPay();

		if ( m_freeStartContent != null )
			m_freeStartContent.SetActive( !needPay );

		if ( m_payStartContent != null )
		{
			m_payStartContent.SetActive( needPay );
			if ( needPay == true )
			{
				m_startPayCost.text = DF.TABLE.DB_contents_cost.GetInt(DF.DB_contents_cost.roulette_play_cost, GetRoulettePlayCostRow()).ToString();
			}
		}
	}

	private void UpdateRoulette()
	{
		UpdateStartButton();
		UpdateDrawBlank();
		UpdateInputBlock();
	}

	private bool IsSpinningRoulette()
	{
		bool isSpin = false;
		for (int board = 0; board < m_board.Count; board++)
		{
			if (m_board[board] == null)
				continue;
			
			isSpin |= m_board[board].IsSpinning;
		}

		return isSpin;
	}

	private int GetRoulettePlayCostRow()
	{
		int dataMaxCount = DB.GetTable( DF.TABLE.DB_contents_cost ).Count;
		int dataCount = App.Instance.m_userData.m_vipData.RoulettePlayCount;
		// Clamps the play count to the table's row count, e.g. with 5 rows a count of 7 reads row
		// 5 and a count of 3 reads row 3.
		return ( dataMaxCount < dataCount ) ? dataMaxCount : dataCount;
	}

	/// <summary>
	/// 룰렛 플레이에 비용이 필요한지 여부.
	/// </summary>
	private bool IsNeedPay()
	{
		// A play count of 0 means the first play, which this returns as free.
		if ( App.Instance.m_userData.m_vipData.RoulettePlayCount < 1 )
			return false;

        int dataCount = GetRoulettePlayCostRow();

        return ( DF.TABLE.DB_contents_cost.GetInt( DF.DB_contents_cost.roulette_play_cost, dataCount ) > 0 );
    }
}
