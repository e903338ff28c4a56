/*
 * Fills the hero awakening panel for the current team's leader and shows the awakening menu only
 * while the control is pressed. ResetHeroAwaken matches the first non-null leader's base ID
 * against App.Instance.m_heroInfoList and writes one buff line per slot the hero reports, coloured
 * by whether that slot is active. It then sets power and mana from the soul base table. The object
 * turns itself off in Awake in training ground mode or when m_tutorialSeqPlay is 0.
 */
using UnityEngine;

public class IngameUIHeroAwakenButton : MonoBehaviour
{
    public GameObject m_heroAwakenMenuObject;
    public UISprite[] m_heroAwakenIcon;
    public UILabel[] m_heroAwakenLabel;
    public UISprite m_heroAwakenButtonIcon;

    public UILabel m_powerLabel;
    public UILabel m_manaLabel;

    public GameObject m_emptyTextObject;

    void Awake()
    {
        // Runs before Start, and Unity does not call Start on a deactivated object, so
        // ResetHeroAwaken is skipped in these cases.
        if( App.Instance.GameMode == GAME_MODE.TRAINING_GROUND || (int)App.Instance.m_userData.m_tutorialSeqPlay == 0 )
        {
            this.gameObject.SetActive(false);
        }
    }

    void Start()
    {
		ResetHeroAwaken();
    }

	void ResetHeroAwaken()
	{
		// With no team, nothing is reset and the panel keeps its current state.
		GameTeamManager teamUnits = App.Instance.GetCurrentTeam();
		if (teamUnits == null)
		{
			Debug.Log("팀 정보가 null입니다.");
			return;
		}

		int length = teamUnits.Length;
		for (int i = 0; i < length; i++)
		{
			GameTeamManager.TeamUnit memberUnit = teamUnits.GetUnit(i);
			if (memberUnit == null)
			{
				continue;
			}

			if (!memberUnit.IsLeader)
			{
				continue;
			}

			int soulBaseId = memberUnit.CardData.BaseID;

			string[] enableSpriteName = new string[] { "Awakening1", "Awakening2", "Awakening3", "Awakening4", "Awakening5" };

			string[] disableSpriteName = new string[] { "Awakening1_blank", "Awakening2_blank", "Awakening3_blank", "Awakening4_blank", "Awakening5_blank" };

			 DF.DB_hero[] buffIds = new DF.DB_hero[]{
				DF.DB_hero.buff_id1,
				DF.DB_hero.buff_id2,
				DF.DB_hero.buff_id3,
				DF.DB_hero.buff_id4,
				DF.DB_hero.buff_id5
			};

			DF.DB_hero[] buffValues = new DF.DB_hero[]{
				DF.DB_hero.buff_val_1,
				DF.DB_hero.buff_val_2,
				DF.DB_hero.buff_val_3,
				DF.DB_hero.buff_val_4,
				DF.DB_hero.buff_val_5
			};

			// All five icons are disabled and the button icon is reset first, so slots beyond
			// GetSlotStatusCount stay hidden. The icon array needs five entries.
			m_heroAwakenIcon[0].spriteName = disableSpriteName[0];
			for (int j = 0; j < 5; j++)
			{
				m_heroAwakenIcon[j].enabled = false;
			}

			m_heroAwakenButtonIcon.spriteName = disableSpriteName[0];

			HeroData heroData = null;

			foreach (HeroData hero in App.Instance.m_heroInfoList)
			{
				if (soulBaseId == hero.HeroBaseID)
				{
					heroData = hero;
					break;
				}
			}

			if (heroData != null)
			{
				for (int awakenCount = 0; awakenCount < heroData.GetSlotStatusCount(); awakenCount++)
				{
					m_heroAwakenIcon[awakenCount].enabled = true;

					int buffID = DB.GetInt(DF.TABLE.DB_hero, buffIds[awakenCount], soulBaseId);
					string passiveSkillExplain = Util.GetPassiveSkillExplainFormat(buffID, true);
					float buffValue = DB.GetFloat(DF.TABLE.DB_hero, buffValues[awakenCount], soulBaseId);
					m_heroAwakenLabel[awakenCount].text = string.Format(passiveSkillExplain, Util.GetFloatString(buffValue));

					if (heroData.GetSlotStatus(awakenCount))
					{
						m_heroAwakenIcon[awakenCount].spriteName = enableSpriteName[awakenCount];

						// Each active slot overwrites the button icon, so it shows the
						// highest-index active slot.
						m_heroAwakenButtonIcon.spriteName = enableSpriteName[awakenCount];
						m_heroAwakenLabel[awakenCount].color = Color.white;
					}
					else
					{
						m_heroAwakenIcon[awakenCount].spriteName = disableSpriteName[awakenCount];
						m_heroAwakenLabel[awakenCount].color = Color.grey;
					}
				}

				// The empty text appears when no hero matched or the hero reports no slots.
				m_emptyTextObject.SetActive(heroData.GetSlotStatusCount() == 0);
			}
			else
				m_emptyTextObject.SetActive(true);

			m_powerLabel.text = DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.power, soulBaseId).ToString();
			m_manaLabel.text = DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.mana, soulBaseId).ToString();

			// Only the first leader found is used.
			break;
		}
	}

    void OnPress(bool isDown)
    {
        // The menu is open only while the press lasts; releasing always closes it.
        if (isDown)
        {
            if( !m_heroAwakenMenuObject.activeInHierarchy )
            {
                m_heroAwakenMenuObject.SetActive(true);
            }
        }
        else
        {
            m_heroAwakenMenuObject.SetActive(false);
        }
    }
}
