/*
 * Plays the smelting result. Set resets the buttons, shows the icon and the bar at the old
 * experience, and plays the animation and a sound. A coroutine then waits for the animation to
 * stop and starts the bar fill and a repeating tick sound. The fill's own end and OnClickSkip both
 * show the confirm button and set m_isEndAnimation, and OnClickConfirm then calls the callback
 * passed to Set. Escape confirms after the animation and skips while it is still running.
 */
using UnityEngine;
using System.Collections;

public class PageEquipmentSmeltingConfirm : UIBasePage
{
	private System.Action m_endCallBack;
	private bool m_isEndAnimation;

	/// <summary>
	/// Result experience saved by Set, so OnClickSkip can jump straight to it.
	/// </summary>
	private int m_smiltingExp = 0;
	private int m_rating = 0;

	public Animation m_smeltingAni;

	public UITexture m_icon;
	public UISprite m_star;
	public UISprite m_ratingFrame;

	public UISlider m_expBar;
	public UILabel m_exp;

	public GameObject m_skipButton;
	public GameObject m_confirmButton;

    /// <summary>
    /// Set also calls this, so every showing starts with skip visible and confirm hidden.
    /// </summary>
    public void Start()
    {
        m_isEndAnimation = false;

        m_skipButton.SetActive(true);
        m_confirmButton.SetActive(false);
    }

    public override void OnShow()
    {
		base.OnShow();
	}

	public override void OnHide()
	{
		base.OnHide();
		// Stops the fill and sound loops so they don't keep running on a hidden panel.
		StopAllCoroutines();
	}


	public override void OnEscape()
	{
	    if (m_isEndAnimation == true)
	    {
	        OnClickConfirm();
	    }
	    else
	    {
	        OnClickSkip();
	    }
	}

    public void Set(int refIndex, int prevExp, int curExp, System.Action endCallBack)
    {
		m_endCallBack = endCallBack;
		Start();

		//강화 이전 시점의 경험치바 숨겨진 진행도 수치 설정.
		m_smiltingExp = curExp;

		m_icon.mainTexture = Util.LoadEquipmentIcon(refIndex);

		m_rating = DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.rating, refIndex);
		m_star.spriteName = Util.GetIconStarSpriteName(m_rating, 0);
		m_ratingFrame.spriteName = Util.GetEquipmentRatingFrameName(m_rating);


		// The bar starts at prevExp over required_exp for the rating, e.g. 300 of 1200 gives 0.25.
		m_expBar.value = (float)prevExp / (float)HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_equipment_rating_info, DF.DB_equipment_rating_info.required_exp, m_rating);
		m_exp.text = (m_expBar.value * 100f).ToString("N1") + "%";


		//강화 연출
		m_smeltingAni.Play();

        SoundManager.PlaySFX(Util.LoadAudioClip("Reinforcement01", "Sounds/UISound"),false);

		//강화 애니메이션 동작 완료 되는지 체크
		StartCoroutine(CheckSmeltingAnimtaion(prevExp, curExp));
	}

	//강화 애니메이션 체크
	private IEnumerator CheckSmeltingAnimtaion(int prevExp, int curExp)
	{
		while (true)
		{
			yield return new WaitForFixedUpdate();

			if (m_smeltingAni.isPlaying == false)
			{
				StartCoroutine(ExpUpAnimation(prevExp, curExp));
                StartCoroutine(ExpUpAnimationSound());
				break;
			}
		}
	}

	public void OnClickSkip()
	{
		// Also stops the sound loop and the fill, then sets the bar to the final value clamped at
		// the cap.
		StopAllCoroutines();

        float curLevelMaxExp = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_equipment_rating_info, DF.DB_equipment_rating_info.required_exp, m_rating);
		float curExp = m_smiltingExp < curLevelMaxExp ? m_smiltingExp : curLevelMaxExp;

		m_expBar.value = curExp / curLevelMaxExp;
		m_exp.text = (m_expBar.value * 100f).ToString("N1") + "%";

		// 연출 종료 상태 체크
		m_isEndAnimation = true;

		m_skipButton.SetActive(false);
		m_confirmButton.SetActive(true);
	}

	public void OnClickConfirm()
	{
		if (m_endCallBack != null)
		{
			m_endCallBack();
		}
	}

    /// <summary>
    /// Plays a tick every 0.05 seconds until the confirm button becomes active, which both the
    /// fill's end and skip cause.
    /// </summary>
    private IEnumerator ExpUpAnimationSound()
    {
        while (true)
        {
            yield return new WaitForSeconds(0.05f);

            if (m_confirmButton.gameObject.activeSelf == true)
            {
                break;
            }

            SoundManager.PlaySFX(Util.LoadAudioClip("exit01", "Sounds/UISound"), false);
        }
    }

	//경험치바가 정해진 값까지 올라가는 연출
	private IEnumerator ExpUpAnimation(int prevExp, int curExp)
	{
        float curLevelMaxExp = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_equipment_rating_info, DF.DB_equipment_rating_info.required_exp, m_rating);
		// Result experience clamped at the cap, so the bar never goes past 1.
		float maxAddExp = curExp < curLevelMaxExp ? curExp : curLevelMaxExp;

		float perFrom = prevExp / curLevelMaxExp;

		float perTo = maxAddExp / curLevelMaxExp;

		// 경험치바 애니메이션 속도
		float speed = perTo - perFrom;

		// 경험치 궤적으로 정해진 값 걸어나가게 해줌
		m_expBar.value = perFrom;

		while (true)
		{
			yield return new WaitForFixedUpdate();

			if (m_expBar.value < perTo)
			{
				m_expBar.value += Time.deltaTime * speed;

				if (m_expBar.value > perTo)
				{
					m_expBar.value = perTo;
				}

				m_exp.text = (m_expBar.value * 100f).ToString("N1") + "%";
			}
			else
			{
				break;
			}
		}

		// 연출 종료 상태 체크
		m_isEndAnimation = true;

        m_skipButton.SetActive(false);
        m_confirmButton.SetActive(true);
    }
}
