/*
 * One unit row in the clear screen's level-up list: the starting and final level and exp that
 * drive the bar animation, plus the widgets that animation updates.
 */
using UnityEngine;

public class IngameUILevelUpObject : MonoBehaviour
{
    public float m_exp_old;
    public float m_exp_max;
    public int m_level_now = 0;
    public int m_level_max = 0;

    // 카드 이미지
    public UILabel m_lbl_lv;
    public UILabel m_lbl_exp;
    public UILabel m_lbl_exp_now;
    public UISprite m_spr_exp;
    public UITexture m_tex_face;
    public TweenScale m_animation;
    public UISprite m_progressBar;

    // 결과 애니메이션
    public GameObject m_level_up_effect;

    public Unit m_unit { get; set; }
}
