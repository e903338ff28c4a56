/*
 * Shows one reward card on the result screen: the star, rating frame and quantity stay hidden
 * until the Show methods fill them, and clicks go to the result screen. When the card lands it
 * shakes the UI camera, and a coroutine plays the box-open sound once the card's open cover
 * appears.
 */
using System.Collections;
using UnityEngine;

public class IngameRewardCardObject : MonoBehaviour
{
    public int m_itemInfoID;
    public EquipmentData m_equipData;

    public ItemType m_type;

    public Animation m_animation;
    public UITexture m_image;
    public UISprite m_star;
    public UISprite m_ratingFrame;
    public UILabel m_lbl_quantity;
        
    public void Awake()
    {
        m_star.gameObject.SetActive(false);
        m_ratingFrame.gameObject.SetActive(false);

        // The sound is handed to a coroutine so that it plays when the cover opens, not when the
        // card is created.
        StartCoroutine("WaitSound");
    }

    void Start()
    {
    }

    public void ShowStar(int star)
    {
        m_star.gameObject.SetActive(true);
        m_star.spriteName = Util.GetIconStarSpriteName(star, 0);
    }

    public void ShowRatingFrame(int star)
    {
        m_ratingFrame.gameObject.SetActive(true);
        m_ratingFrame.spriteName = Util.GetEquipmentRatingFrameName(star);
    }

    public void ShowText(string text)
    {
        m_lbl_quantity.gameObject.SetActive(true);
        m_lbl_quantity.text = text;
    }

    public void OnClick()
    {
        IngameResult.i.OnClickCardPopupExplain(this);
    }
    
    /// <summary>
    /// 카드가 떨어지면서 화면을 쉐이크 준다.
    /// </summary>
	public void DropImpactAction()
	{
		// Shake strength scales with the item's reward_chest value in the item table: a value of 3
		// gives an x/y amplitude of 0.3 for 0.1 seconds.
		int serverRewardType = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.reward_chest, m_itemInfoID);

        // Any tween already running on the camera is stopped first, so shakes from several cards
        // do not stack.
        iTween.Stop(IngameUIMain.Instance.m_cameraUIMain.gameObject);
        iTween.ShakePosition(IngameUIMain.Instance.m_cameraUIMain.gameObject, new Vector3(0.1f * serverRewardType, 0.1f * serverRewardType, 1), 0.1f);
	}

    IEnumerator WaitSound()
    {
        UISprite openObject = null;
        openObject = transform.FindChild("RewardBox").transform.FindChild("Cover_open").GetComponent<UISprite>();

        // Polls at each frame end. If the cover has no UISprite, the loop is skipped and the sound
        // plays at once.
        while (openObject != null)
        {
            yield return new WaitForEndOfFrame();
            if (openObject.gameObject.activeSelf == true)
                break;
        }
        SoundManager.PlaySFX(Util.LoadAudioClip("box_open_01", "Sounds/UISound", false));
    }
}
