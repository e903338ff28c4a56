/*
 * Drives the stage-clear result screen as a chain of coroutines started from Start. It resets the
 * reward labels, waits for the victory animation, then picks by game mode which counters, unit
 * experience bars and reward cards to animate, and finally reveals the buttons. Reward items
 * arrive through AddResultItem and are kept in m_items until the card reveal reads them.
 * Mode-specific counts such as rank, honor and guild war points are set from outside through the
 * public properties. RunUnitsLevelUpAnimation both applies the earned experience to each team
 * member's card data and animates the bars, then hides m_resultPanel after a ten second wait that
 * OnClickBackBoard can cut short.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class IngameUIClear : MonoBehaviour
{
    // 결과 처리
    public GameObject m_resultPanel;
    public Animation m_animation_victory;
    public Animation[] m_animation_stars;

    /// <summary>
    /// One card is added here per kept reward item, and RunItemAnimation and SoundWaitTiming both
    /// walk its ITEMS list to time reveals and sounds.
    /// </summary>
    public GridManager m_grid_reward_items;
    /// <summary>
    /// Receives one level-up row per non-empty team slot, added at that slot's index.
    /// </summary>
    public GridManager m_grid_units_exp_up;

    public UILabel m_labelExp;
    public UILabel m_labelGold;
    public UILabel m_labelSoulStone;
    public UILabel m_labelTopaz;
    public UILabel m_labelRuby;
    public UILabel m_labelHonor;
    public UILabel m_labelRank;
    public UILabel m_labelRankUp;
    public UILabel m_labelGuildWarPoint;
    public UILabel m_labelGuildWarWave;

    public GameObject m_buttons_parent;
    public GameObject m_instantExplainPopup;

    public RatingLevel soulRating;

    public GameObject m_unitExpActionFinishIcon;

    public UISprite m_sprResourceIcon;
    
    //완료시 내부적으로 사용하는 리소스 리스트
    List<ItemResultInfo> m_items = new List<ItemResultInfo>();
    /// <summary>
    /// Maps a team slot index to its level-up row; Dictionary.Add throws on a repeated key, so
    /// RunUnitsLevelUpAnimation can fill it only once per instance.
    /// </summary>
    Dictionary<int, IngameUILevelUpObject> m_objs = new Dictionary<int, IngameUILevelUpObject>();

    //골드  소울스톤 토파즈 루비 명예 아레나랭크 아레나랭크UP 보스레이드 길드워 승리점수 길드전승리웨이브 

    public int m_countGold { get; set; }
    public int m_countSoulStone { get; set; }
    public int m_countTopaz { get; set; }
    public int m_countRuby { get; set; }
    public int m_countHonor { get; set; }
    public int m_countRank { get; set; }
    public int m_countRankUp { get; set; }
    public int m_countGuildWarPoint { get; set; }
    public int UnitExp { get; set; }
    /// <summary>
    /// Seconds left before the level-up screen closes; RunUnitsLevelUpAnimation sets it to 10 and
    /// counts it down, and OnClickBackBoard sets it to 0.
    /// </summary>
    public float m_waitTime { get; private set; }
    /// <summary>
    /// Runs as a coroutine, so each yield return StartCoroutine below waits for that step to
    /// finish, while a plain StartCoroutine runs alongside. The buttons stay hidden until two
    /// seconds after the mode's last awaited step.
    /// </summary>
    IEnumerator Start()
    {
        m_buttons_parent.SetActive(false);
        if (m_unitExpActionFinishIcon != null)
        {
            m_unitExpActionFinishIcon.SetActive(false);
        }
        // Modes not listed here keep whatever sprite the icon already has.
        switch (App.Instance.GameMode)
        {
            case GAME_MODE.UNITY_STONE:
                m_sprResourceIcon.spriteName = "ruby";
                break;
            case GAME_MODE.EXPLORER:
                m_sprResourceIcon.spriteName = "soulstoneIcon";
                break;
            case GAME_MODE.ARENA:
                m_sprResourceIcon.spriteName = "topazIcon";
                break;
            case GAME_MODE.PVP:
            case GAME_MODE.PVP_REVENGE:
                m_sprResourceIcon.spriteName = "Ingame_GoldIcon";
                break;
            case GAME_MODE.STORY_EP1:
                m_sprResourceIcon.spriteName = "Ingame_GoldIcon";
                break;
            case GAME_MODE.WEEK:
                m_sprResourceIcon.spriteName = "Ingame_GoldIcon";
                break;
        }

        // 실시간 바뀌는 리소스 0으로 초기화
        if (m_labelExp) { m_labelExp.text = "0"; }
        if (m_labelGold) { m_labelGold.text = "0"; }
        if (m_labelSoulStone) { m_labelSoulStone.text = "0"; }
        if (m_labelTopaz) { m_labelTopaz.text = "0"; }
        if (m_labelRuby) { m_labelRuby.text = "0"; }
        if (m_labelHonor) { m_labelHonor.text = "0"; }
        if (m_labelRank) { m_labelRank.text = "0"; }
        if (m_labelRankUp) { m_labelRankUp.text = "0"; }
        if (m_labelGuildWarPoint) { m_labelGuildWarPoint.text = "0"; }
        if (m_labelGuildWarWave) { m_labelGuildWarWave.text = "0"; }

        // 승리 표시
        yield return StartCoroutine(RunVictoryAnimation());
        // The grids are switched on only after the victory animation has ended.
        if (m_grid_reward_items != null)
        {
            m_grid_reward_items.gameObject.SetActive(true);
        }
        if (m_grid_units_exp_up != null)
        {
            m_grid_units_exp_up.gameObject.SetActive(true);
        }

        // Every counting label reaches its target in about this many seconds whatever the size of
        // the target, because RunTextValueAnimation scales its step by the target.
        float text_animation_time_max = 2.5f;

        switch (App.Instance.GameMode)
        {
            case GAME_MODE.UNITY_STONE:
            case GAME_MODE.WEEK:
            case GAME_MODE.EXPLORER:
            case GAME_MODE.STORY_EP1:
                {
                    // Experience comes from the current stage's row in the stage table; a value of
                    // 0 or less skips the exp counter, so that label keeps its reset "0".
                    int user_exp = DB.GetInt(App.Instance.GetStageTable(), DF.DB_stage_columns_result.user_exp, App.Instance.GetStageSeq(App.Instance.GetStageTable()));
                    StartCoroutine(RunStarAnimation());

                    if (user_exp > 0) { StartCoroutine(RunTextValueAnimation(m_labelExp, user_exp, text_animation_time_max)); }
                    StartCoroutine(RunTextValueAnimation(m_labelGold, App.Instance.m_ingame_result_drop_money, text_animation_time_max));

                    // Awaiting this means the reward cards start only after the level-up coroutine
                    // returns, which includes its ten second hold unless OnClickBackBoard ends it
                    // early.
                    yield return StartCoroutine(RunUnitsLevelUpAnimation(UnitExp));
                    yield return StartCoroutine(RunItemAnimation());
                }
                break;

            // Here the cards are not awaited, so the two second button delay starts while the
            // counter and cards are still running.
            case GAME_MODE.BOSS_RAID:
                {
                    int user_exp = 0;

                    if (user_exp > 0) { StartCoroutine(RunTextValueAnimation(m_labelExp, user_exp, text_animation_time_max)); }
                    StartCoroutine(RunTextValueAnimation(m_labelGold, App.Instance.m_ingame_result_drop_money, text_animation_time_max));
                    StartCoroutine(RunItemAnimation());
                }
                break;

            case GAME_MODE.HERO_STORY:
                break;

            case GAME_MODE.PVP:
            case GAME_MODE.PVP_REVENGE:
				break;

            // Guild war values are written straight away, with no count-up animation.
            case GAME_MODE.GUILDWAR:
                m_labelGuildWarPoint.text = m_countGuildWarPoint.ToString();
                m_labelGuildWarWave.text = WaveSystemManager.i.m_waveGroups.Count +" / "+ WaveSystemManager.i.m_waveGroups.Count;
			    break;

            // Rank, rank change and honor are written at once; only topaz counts up.
            case GAME_MODE.ARENA:
                StartCoroutine(RunStarAnimation());

                m_labelRank.text = m_countRank.ToString();
                m_labelRankUp.text = m_countRankUp.ToString();
                m_labelHonor.text = "+" + m_countHonor;
                StartCoroutine(RunTextValueAnimation(m_labelTopaz, m_countTopaz, text_animation_time_max));
                break;
            // The cards are awaited here, so the buttons wait for the last card reveal plus two
            // seconds.
            case GAME_MODE.TRAINING_GROUND:
                StartCoroutine(RunStarAnimation());
                StartCoroutine(RunTextValueAnimation(m_labelGold, App.Instance.m_ingame_result_drop_money, text_animation_time_max));
                yield return StartCoroutine(RunItemAnimation());
                break;
        }

        yield return new WaitForSeconds(2f);
        m_buttons_parent.SetActive(true);
    }

    // 결과 아이템
    public void AddResultItem(ItemResultInfo resultItem)
    {
        // Every item goes to App.Instance.ProcessItemResultInfo, including ItemType.None ones, but
        // only the others are kept for display.
        App.Instance.ProcessItemResultInfo(resultItem);

        if (resultItem.type != ItemType.None)
        {
            m_items.Add(resultItem);
        }
    }

    // 스테이지 성공 애니메이션
    IEnumerator RunVictoryAnimation()
    {
        // If the animation is not playing at the first check, the loop never yields and the
        // coroutine ends at once.
        m_animation_victory.gameObject.SetActive(true);
        while (m_animation_victory.isPlaying) yield return new WaitForFixedUpdate();
    }

    // UI 텍스트 값 즹가적으로 증가하는 애니메이션 
    IEnumerator RunTextValueAnimation(UILabel lbl_text, float val_target, float time_max_sec)
    {
        // Example: a target of 1000 over 2.5 s with a 0.02 s delta adds 8 per step, so about 125
        // steps, and the last step is clamped to exactly 1000. A target of 0 or less never enters
        // the loop and leaves the label unchanged.
        float val = 0f;
        while(val < val_target)
        {
            val += val_target * Time.deltaTime / time_max_sec;
            if (val > val_target)
            {
                val = val_target;
            }
            // "n0" prints the rounded value with group separators and no decimals.
            lbl_text.text = val.ToString("n0");
            yield return new WaitForFixedUpdate();
        }

        yield break;
    }

    // 별 모양 획득 애니메이션
    IEnumerator RunStarAnimation()
    {
        // Ends immediately, so starting it adds no delay.
        yield break;
    }

    // 결과에 나오는 카드 애니메이션
    IEnumerator RunItemAnimation()
    {
        foreach (ItemResultInfo card in m_items)
        {
            // Add(-1) returns a new grid child. Its animation is stopped so that it plays only in
            // the timed reveal loop below.
            IngameRewardCardObject item = m_grid_reward_items.Add(-1).GetComponent<IngameRewardCardObject>();
            item.m_itemInfoID = card.itemId;
            item.m_type = card.type;
            item.m_animation.Stop();
            item.m_image.mainTexture = Util.LoadItemInfoIcon(card.itemId);
            
            // Types not handled here keep the card's default quantity and star display.
            switch (card.type)
            {
                case ItemType.POTION_COLOR:
                    item.m_lbl_quantity.text = card.itemCount.ToString();
                    item.m_star.gameObject.SetActive(false);
                    break;
                case ItemType.POTION_SLEEP:
                    item.m_lbl_quantity.text = card.itemCount.ToString();
                    item.m_star.gameObject.SetActive(false);
                    break;
                case ItemType.MOVE_FREE:
                case ItemType.MOVE_PAY:
                case ItemType.Gold:
                    item.ShowText(card.itemCount.ToString());
                    item.m_star.gameObject.SetActive(false);
                    break;
                case ItemType.Soul:
                    item.ShowStar((int)card.ratingLevel);
                    break;
                case ItemType.Equipment:
                    // Reads the first seven entries of both option arrays, so each array must have
                    // at least seven elements or this throws.
                    item.m_equipData = new EquipmentData(card.uuid.ToString(), card.content, 0, 0, card.defaultEquipmentOption,
                    new EquipmentData.RandomOptionInfo[] {
                    new EquipmentData.RandomOptionInfo(card.addEquipmentPassiveSKillID[0], card.addEquipmentOption[0]),
                    new EquipmentData.RandomOptionInfo(card.addEquipmentPassiveSKillID[1], card.addEquipmentOption[1]),
                    new EquipmentData.RandomOptionInfo(card.addEquipmentPassiveSKillID[2], card.addEquipmentOption[2]),
                    new EquipmentData.RandomOptionInfo(card.addEquipmentPassiveSKillID[3], card.addEquipmentOption[3]),
                    new EquipmentData.RandomOptionInfo(card.addEquipmentPassiveSKillID[4], card.addEquipmentOption[4]),
                    new EquipmentData.RandomOptionInfo(card.addEquipmentPassiveSKillID[5], card.addEquipmentOption[5]),
                    new EquipmentData.RandomOptionInfo(card.addEquipmentPassiveSKillID[6], card.addEquipmentOption[6]) }, true);

                    // The rating comes from the equipment table row for card.content and sets both
                    // the stars and the frame.
                    int rating = DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.rating, card.content);
                    item.ShowStar(rating);
                    item.ShowRatingFrame(rating);
                    break;
                case ItemType.ArcaneStone:
                    item.ShowText(card.itemCount.ToString());
                    item.m_star.gameObject.SetActive(false);
                    break;
            }

            Debug.Log("보상아이탬 타입" + card.type + "아이탬 아이디 : " + card.itemId  );
        }


        m_grid_reward_items.Reposition();
        // Started by name and not awaited. Its 0.8 s lead puts each card's sound 0.8 s after that
        // card's reveal, with both spaced 0.5 s apart.
        StartCoroutine("SoundWaitTiming");
        // With n cards this loop takes 0.5 × n seconds.
        for (int i = 0; i < m_grid_reward_items.ITEMS.Count; i++)
        {
            yield return new WaitForSeconds(0.5f);
            IngameRewardCardObject item = m_grid_reward_items.ITEMS[i].GetComponent<IngameRewardCardObject>();
            item.m_animation.Play();
        }

        // Colliders are switched on only after every card has started its animation.
        for (int i = 0; i < m_grid_reward_items.ITEMS.Count; i++)
        {
            IngameRewardCardObject item = m_grid_reward_items.ITEMS[i].GetComponent<IngameRewardCardObject>();
            item.collider.enabled = true;
        }
    }

    private IEnumerator SoundWaitTiming()
    {
        yield return new WaitForSeconds(0.8f);
        for (int i = 0; i < m_grid_reward_items.ITEMS.Count; i++)
        {
            yield return new WaitForSeconds(0.5f);
            SoundManager.PlaySFX(Util.LoadAudioClip("cards_open_02", "Sounds/UISound"));
        }
    }

    // 유우닛 레벨 업 애니메이션
    IEnumerator RunUnitsLevelUpAnimation(int exp)
	{
        // With no team, no rows are built and the panel is never hidden by this coroutine.
        GameTeamManager teamUnits = App.Instance.GetCurrentTeam();
		if (teamUnits == null)
		{
			Debug.Log("팀 정보가 null입니다.");
			yield break;
		}

		int length = teamUnits.Length;
		for (int i = 0; i < length; i++)
		{
            // Empty slots are skipped, so grid indexes and m_objs keys follow slot positions and
            // can have gaps.
            GameTeamManager.TeamUnit memberUnit = teamUnits.GetUnit(i);
			if (memberUnit == null)
            {
                continue;
            }

            int index_grid = i;
            m_objs.Add(index_grid, m_grid_units_exp_up.Add(index_grid).GetComponent<IngameUILevelUpObject>());

            CardData cd = App.Instance.m_gameUnitList[memberUnit.CardData.UUID];
            IngameUILevelUpObject obj = m_objs[index_grid];

			// Cards flagged m_reserveLevelUpAtGame skip AddExp here, and the flag is cleared in
			// both cases.
			if (cd.m_reserveLevelUpAtGame == false)
			{
                cd.AddExp(exp);
                cd.Level = cd.Level;
            }

			// 게임중 레벨업으로 사용했던 게임안에서만 사용되는 값은 초기화 해준다.
			cd.m_reserveLevelUpAtGame = false;

            // The row starts from the pre-game level and exp (m_level_old, m_exp_old), while the
            // final Level and Exp become the targets the later animation climbs to.
            obj.m_tex_face.mainTexture = Util.LoadUnitIcon(cd.PromotionID);
            obj.m_lbl_lv.text = "Lv." + cd.m_level_old;

            // 레벨 정보도 실시간 증가시킨다.
            obj.m_level_now = cd.m_level_old;
            obj.m_exp_old = cd.m_exp_old;

            // 최대 레벨 정보는 바뀌지 않는다.
            obj.m_level_max = cd.Level;
            obj.m_exp_max = cd.Exp;

            // GetUnitLevelExp is used as a cumulative total, so a level's band is the difference
            // from the previous level's value, and level 1 starts from 0. Example: values of 100
            // for level 1 and 250 for level 2, with old exp 175 at level 2, give (175−100)/150 =
            // 0.5 fill and "50.0%".
            float exp_max_level_before = 0.0f;
            if (obj.m_level_now > 1)
            {
                exp_max_level_before = Util.GetUnitLevelExp(obj.m_level_now - 1);
            }
            float exp_max_level = Util.GetUnitLevelExp(obj.m_level_now);
            float len = exp_max_level - exp_max_level_before;
            float exp_now = obj.m_exp_old - exp_max_level_before;

            obj.m_spr_exp.fillAmount = (exp_now / len);
            obj.m_lbl_exp.text = (obj.m_spr_exp.fillAmount * 100f).ToString("N1") + "%";
        }

        // Names are given only after all rows exist, built from each row's slot index.
        foreach(var pair in m_objs)
        {
            pair.Value.name = Util.GetGridItemName("unit_item", pair.Key);
        }

        m_grid_units_exp_up.Reposition();
		yield return new WaitForSeconds(1.0f);

        // Each unit's animation is started without waiting, so all the bars fill at the same time.
        for (int i = 0; i < m_grid_units_exp_up.ITEMS.Count; i++)
		{
            IngameUILevelUpObject uv = m_grid_units_exp_up.ITEMS[i].GetComponent<IngameUILevelUpObject>();
            StartCoroutine(RunUnitLevelUpAnimation(uv));
		}

		//임시로 퀘스트 클리어 알람 처리
		if (App.Instance.GameMode == GAME_MODE.STORY_EP1)
		{
			if (App.Instance.m_isClearQuestAlarmOnStage)
			{
				App.Instance.m_isClearQuestAlarmOnStage = false;
            }
		}

		yield return new WaitForFixedUpdate();


        if (m_unitExpActionFinishIcon != null)
        {
            m_unitExpActionFinishIcon.SetActive(true);
        }
        
		// Ten second hold; when OnClickBackBoard sets m_waitTime to 0, the next check ends the
		// loop and the panel is hidden.
		m_waitTime = 10f;
		while (m_waitTime > 0.0f)
		{
			yield return new WaitForFixedUpdate();
			m_waitTime -= Time.deltaTime;
		}

		m_resultPanel.SetActive(false);
	}

    public void OnClickBackBoard()
    {
        // Shortens only the level-up hold; the other timed waits in this class are unaffected.
        m_waitTime = 0;
    }

    // 유닛 레벨 업 애니메이션
    IEnumerator RunUnitLevelUpAnimation(IngameUILevelUpObject uv)
    {
        // Steps through each level from m_level_now up to and including m_level_max, filling that
        // level's band, and fires the level-up label, effect and sound for every level passed
        // except the last. Example: with values 100 and 250 and final exp 180, level 1 fills to
        // per_to 1.0 and level 2 to (180−100)/150 ≈ 0.53.
        int level = uv.m_level_now;
        
        while (level <= uv.m_level_max)
        {
            float exp_max_level_before = 0.0f;
            if (level > 1)
            {
                exp_max_level_before = Util.GetUnitLevelExp(level - 1);
            }
            float exp_max_level = Util.GetUnitLevelExp(level);
            // Caps the target at the final exp, so the last level stops part way through its band.
            float max = (uv.m_exp_max < exp_max_level)? uv.m_exp_max : exp_max_level;
            float len = exp_max_level - exp_max_level_before;
            float per_from = (uv.m_exp_old - exp_max_level_before) / len;
            float per_to = (max - exp_max_level_before) / len;

            yield return StartCoroutine(RunUnitExpUpAnimation(uv.m_spr_exp, uv.m_lbl_exp, per_from, per_to));
            if (level < uv.m_level_max)
            {
                uv.m_lbl_lv.text = "Lv." + (level + 1).ToString();
                uv.m_level_up_effect.SetActive(true);
                uv.m_level_up_effect.animation.Play();
                SoundManager.PlaySFX(Util.LoadAudioClip("ui_result", "Sounds/UISound"));
            }

            ++level;
        }

        yield break;
    }

    IEnumerator RunUnitExpUpAnimation(UISprite spr, UILabel lbl, float min, float max)
    {
        // The fill grows by Time.deltaTime per step, so a full bar takes about one second. If min
        // is already at or above max, the coroutine ends after one wait with the fill left at min.
        spr.fillAmount = min;
        while (true)
        {
            yield return new WaitForFixedUpdate();
            if (spr.fillAmount < max)
            {
                spr.fillAmount += Time.deltaTime;
                if (spr.fillAmount > max)
                {
                    spr.fillAmount =  max;
                }
                lbl.text = (spr.fillAmount * 100f).ToString("#0.0") + "%";
            }
            else
            {
                yield break;
            }
        }
    }

    public void OnClickToLobby()
    {
        // The button handlers below only forward to IngameResult.i, IngameStatistics.Instance or,
        // in training ground mode, GameTrainingGround.InstanceChild.
        IngameResult.i.OnClickClearGameToLobby();
    }

    public void OnClickToLobbyTrainingGround()
    {
        // Does nothing outside TRAINING_GROUND mode.
        switch(App.Instance.GameMode)
        {
            case GAME_MODE.TRAINING_GROUND: GameTrainingGround.InstanceChild.OnFinishTraining(); break;
        }        
    }

    public void OnClickToStageSelect()
    {
        IngameResult.i.OnClickClearGameToStageSelect();
    }

    public void OnClickToggleStatistics()
    {
        IngameStatistics.Instance.ShowToggle();
    }

    public void OnClickFailedToLobbyUnitScreen()
    {
        IngameResult.i.OnClickFailedToLobbyUnitScreen();
    }
}
