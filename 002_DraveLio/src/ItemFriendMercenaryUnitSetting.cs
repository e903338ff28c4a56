/*
 * Shows one friend's mercenary unit in the team-setting list and blocks its use during a reuse
 * cooldown. Set fills the icons and labels, then UpdateReuseCoolDown computes the remaining time;
 * while time remains, it reruns once a second and cancels itself at zero. A tap goes through
 * SelectItem, which stops unusable or cooling-down units before passing the card to the parent
 * page. Holding the button past 0.6 seconds opens the unit explanation popup instead.
 */
using UnityEngine;

public class ItemFriendMercenaryUnitSetting : MonoBehaviour {

	private PageTeamSetting		m_parent;
	private CardData			m_cardData;
	private bool				m_isUse;
	private bool				m_isPressed;
	private float				m_pressedTime;
	private System.DateTime		m_reuseDateTime;
	private System.TimeSpan		m_reuseRemainTime;
	private string				m_friendUUID;
	private bool				m_isImpossibleUse;
	private bool				m_isRecommend;

	public UITexture			m_unitIcon;
	public UISprite				m_unitStar;
	public UILabel				m_unitLevel;

	public UILabel				m_friendTownLevel;
	public UILabel				m_friendNickname;

	public UISprite				m_reuseCoolTime;

	public GameObject			m_checkMark;
	public GameObject			m_curse;
	public GameObject			m_recommend;
	public GameObject			m_impossibleUse;

	public string FriendUUID
	{
		get
		{
			return m_friendUUID;
		}
	}

	public CardData CardData
	{
		get
		{
			return m_cardData;
		}
	}

	public void Set(PageTeamSetting parent, GameFriendData gameFriendData, bool isJoinedTeam, bool isCursed, bool isRecommend, bool isImpossibleUse)
	{
		m_parent					= parent;
		m_reuseDateTime				= gameFriendData.MercenaryReuse;
		m_friendUUID				= gameFriendData.FriendUUID;
		m_cardData					= gameFriendData.MercenaryUnit;
		
		m_unitIcon.mainTexture = Util.LoadUnitIcon(m_cardData.PromotionID);
		m_unitStar.spriteName = Util.GetIconStarSpriteName(m_cardData.EvolutionRating, m_cardData.PromotionRating);
		m_unitLevel.text = "Lv. " + m_cardData.Level;

		m_friendTownLevel.text = UserData.CalculateLevel(gameFriendData.FriendTownExperience).ToString();
		m_friendNickname.text = gameFriendData.FriendNickname;

		m_checkMark.SetActive(isJoinedTeam);

		// Running the check once here sets m_isUse before the test below, so the once-a-second
		// repeat is scheduled only while the unit is still on cooldown.
		UpdateReuseCoolDown();

		if(m_isUse == false)
		{
			InvokeRepeating("UpdateReuseCoolDown", 1.0f, 1.0f);
		}

		m_curse.SetActive(isCursed);
		m_recommend.SetActive(isRecommend);
		m_impossibleUse.SetActive(isImpossibleUse);

		// Besides toggling the marker, the curse state is recorded on m_cardData, which the
		// CardData property exposes.
		m_cardData.m_isCursed = isCursed;
		m_isRecommend = isRecommend;
		m_isImpossibleUse = isImpossibleUse;
	}

	public void SetJoinedTeam(bool isJoinedTeam)
	{
		m_checkMark.SetActive(isJoinedTeam);
	}

	public void SelectItem()
	{
		if(m_isImpossibleUse == true)
		{
			PopupManager.Instance.InstSimpleMessagePopup("UI_teamsetting_noentery_02", true);
			return;
		}

		if(m_isUse == false)
		{
			// The remaining time is shown as two-digit hours, minutes and seconds, so 1 h 5 min 9
			// s becomes 01:05:09; days are not part of the string.
			string flowText = string.Format(LocalizationManager.Instance.GetString("UI_mercenary_error_01"),string.Format("{0:0#}:{1:0#}:{2:0#}", m_reuseRemainTime.Hours, m_reuseRemainTime.Minutes, m_reuseRemainTime.Seconds));
			PopupManager.Instance.InstSimpleMessagePopup(flowText, false);
			return;
		}
		
		m_parent.OnClickFriendMercenaryUnitListItem(m_cardData);
	}

	public void PressedItem()
	{
		m_isPressed = true;
	}

	public void UnpressedItem()
	{
		m_pressedTime = 0f;
		m_isPressed = false;
	}

	/// <summary>
	/// Long press: time adds up only while pressed. If the UIButton is back in Normal state the
	/// press is dropped; otherwise, after 0.6 s, the explain popup opens once and the press state
	/// resets.
	/// </summary>
	void Update()
	{
		if(m_isPressed == true)
		{
			m_pressedTime += Time.deltaTime;

			if(GetComponent<UIButton>().state == UIButtonColor.State.Normal)
			{
				m_pressedTime = 0f;
				m_isPressed = false;
				return;
			}
			
			if(m_pressedTime > 0.6f)
			{
				m_pressedTime = 0f;
				m_isPressed = false;
				PopupManager.Instance.InstTeamSettingUnitExplainPopup(m_cardData, m_isRecommend);
			}
		}
	}

	void UpdateReuseCoolDown()
	{
		// MercenaryReuse is compared with the current UTC time, so a result of zero or less means
		// the unit can be used again.
		m_reuseRemainTime = m_reuseDateTime - System.DateTime.Now.ToUniversalTime();
		double sec = m_reuseRemainTime.TotalSeconds;
		
		m_isUse = (sec <= 0) ? true : false;
		
		if(m_isUse == true)
		{

			m_reuseCoolTime.fillAmount = 0f;
			m_reuseCoolTime.gameObject.SetActive(false);

			if(IsInvoking("UpdateReuseCoolDown"))
			{
				CancelInvoke("UpdateReuseCoolDown");
			}

		}
		else
		{
			// The cooldown sprite fills by the share of 43200 seconds (12 hours) left, e.g. 21600
			// s remaining gives 0.5.
			m_reuseCoolTime.fillAmount = (float)(sec / 43200.0);
			m_reuseCoolTime.gameObject.SetActive(true);
		}
	}
}
