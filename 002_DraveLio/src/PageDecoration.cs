/// <summary>
/// Fills a scrolling grid each time the page is shown, and keeps the page in a static Instance
/// field from Awake until OnDestroy. SetEventHotTime clears the grid and adds one ItemDecoration
/// for each nonzero entry of App.Instance.m_decorationLevel. It then resets the scroll view and
/// repositions the grid.
/// </summary>
public class PageDecoration : UIBasePage
{
	private static PageDecoration m_this;
	public UnityEngine.GameObject m_gridPanel;

	public static PageDecoration Instance{ get { return m_this; } }

	
	public void Awake()
	{
		m_this = this;
	}

	void OnDestroy()
	{
		m_this = null;
	}

	public override void OnShow()
	{
		base.OnShow();
		
		SetEventHotTime();
	}
	
	public void OnClickItem()
	{
	}
	
	public void SetEventHotTime()
	{
		if( m_gridPanel == null )
		{
			return;
		}

		m_gridPanel.gameObject.SetActive(true);

		GridManager gridManager = m_gridPanel.GetComponentInChildren<GridManager>();
		if( gridManager == null )
		{
			Debug.LogError( "m_gridDailyMissionPanel::SetDailyMission() - gridManager가 null입니다" );
			return;
		}

		gridManager.Clear( false );

		for ( int i=0; i<App.Instance.m_decorationLevel.Length; i++ )
		{
			// A zero level is skipped. The array index is used as both the grid key and the item's
			// object name: index 3 with level 2 gives an item named "3" that is set to 2.
			if ( App.Instance.m_decorationLevel[i] != 0 )
			{
				ItemDecoration itemDecoration = gridManager.Add(i).GetComponent<ItemDecoration>();
				itemDecoration.Set( App.Instance.m_decorationLevel[i] );
				itemDecoration.name = i.ToString();
			}
		}
		
		UIScrollView scrollView = m_gridPanel.GetComponent<UIScrollView>();
		if( scrollView != null )
		{
			scrollView.ResetPosition();
		}

		gridManager.Reposition();
	}
}
