using System;

/**
 * QuickMenuView 의 옵션을 설정.
 */
public class NMQuickMenuOptions
{
	/// <summary>
	/// Only the five Enabled flags can change after construction. Type, size, position and page IDs
	/// are fixed.
	/// </summary>
	private NMQuickMenuType quickMenuType;	// QuickMenu UI Type.
	/// <summary>
	/// Width and height are pixels. Neither is checked for zero or negative values here.
	/// </summary>
	private int width;						// QuickMenu UI Width. pixel 을 기준으로 한다.
	private int height;						// QuickMenu UI Height. pixel 을 기준으로 한다.
	/// <summary>
	/// Both positions are percentages. They are not clamped to 0–100 here.
	/// </summary>
	private int positionXPercent;			// QuickMenu 의 X위치,백분위.
	private int positionYPercent;			// QuickMenu 의 Y위치,백분위.
	private String cafeID;					// Naver 카페 ID.
	private String facebookFanPageURL;		// Facebook Fanpage URL.
	private String facebookFanPageID;		// Facebook Fanpage ID.
	private bool enabledNoticeView;			// 공지사항 Button 노출 유무.
	private bool enabledCafeView;			// 네이버 카페 Button 노출 유무.
	private bool enabledMoreGamesView;		// 멀티캡 Button 노출 유무.
	private bool enabledFanPageView;		// 페이스북 Button 노출 유무.
	private bool enabledCustomerSupportView;// 고객센터 Button 노출 유무.
	
	/// <summary>
	/// All five buttons start disabled. A menu built from these options shows no buttons until the
	/// caller sets the flags.
	/// </summary>
	public NMQuickMenuOptions (NMQuickMenuType quickMenuType, int width, int height, int positionXPercent, int positionYPercent, String cafeID, String facebookFanPageURL, String facebookFanPageID)
	{
		this.quickMenuType = quickMenuType;
		this.width = width;
		this.height = height;
		this.positionXPercent = positionXPercent;
		this.positionYPercent = positionYPercent;
		this.cafeID = cafeID;
		this.facebookFanPageURL = facebookFanPageURL;
		this.facebookFanPageID = facebookFanPageID;
		this.enabledNoticeView = false;
		this.enabledCafeView = false;
		this.enabledMoreGamesView = false;
		this.enabledFanPageView = false;
		this.enabledCustomerSupportView = false;
	}

	public NMQuickMenuType QuickMenuType {
		get { return quickMenuType; }
	}

	public int Width {
		get { return width; }
	}

	public int Height {
		get { return height; }
	}

	public int PositionXPercent {
		get { return positionXPercent; }
	}

	public int PositionYPercent {
		get { return positionYPercent; }
	}

	public String CafeID {
		get { return cafeID; }
	}

	public String FacebookFanPageURL {
		get { return facebookFanPageURL; }
	}

	public String FacebookFanPageID {
		get { return facebookFanPageID; }
	}

	public bool EnabledNoticeView {
		get { return enabledNoticeView; }
		set { enabledNoticeView = value; }
	}

	public bool EnabledCafeView {
		get { return enabledCafeView; }
		set { enabledCafeView = value; }
	}

	public bool EnabledMoreGamesView {
		get { return enabledMoreGamesView; }
		set { enabledMoreGamesView = value; }
	}

	public bool EnabledFanPageView {
		get { return enabledFanPageView; }
		set { enabledFanPageView = value; }
	}

	public bool EnabledCustomerSupportView {
		get { return enabledCustomerSupportView; }
		set { enabledCustomerSupportView = value; }
	}
}
