/*
 * Keeps the client's copy of server-sent game events (buff, seasonal, package, cross-promotion,
 * expansion, level-arrival and newbie/comeback data) and answers two kinds of question about it:
 * which login or condition popup to open next, and whether any reward is waiting to be claimed.
 * The Set* methods replace or re-sort the stored lists and stamp a receive time. The Check*Popup
 * methods read those lists, open a panel through sgs_PanelManager and count how many login popups
 * were shown. The Check*Event methods combine the stored accept flags with local DB tables and
 * user data, and CheckEventDataVailation asks the server again once stored data predates the daily
 * 05:00 reset.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GameEvent
{
  /// <summary>
  /// Indexes into m_conditionEventCounts and ConditionEventIdxs, so the order of members must match
  /// the order of entries in ConditionEventIdxs; Max sizes the counter array.
  /// </summary>
  public enum ConditionEventType
  {
    LegendHeroGet,
    FirstPromotion,
    Evolution,
    FourStarHeroMaxLevel,
    EquipmentEnhanceFail,
    OneMore,
    Max
  }
  
  /// <summary>
  /// Number of login popups shown since the last time IsLoginEventPopupAvailable was set to true;
  /// once it reaches 2, the notice, package and first-purchase popups stop opening.
  /// </summary>
  private int m_loginEventPopupShowCnt;

  /// <summary>
  /// Expansion types checked by CheckVipDaily; any of them with no accepted bit counts as a pending
  /// reward.
  /// </summary>
  public static readonly ExpansionEventType[] VIPDailyEventTypes = new ExpansionEventType[] { ExpansionEventType.ClearTicketDaily, ExpansionEventType.CheeseCountDaily };

  public static readonly int StaminaRewardCountPerDay = 3;

  public static readonly int GoldenTimeRewardCountPerDay = 3;

  /// <summary>
  /// Package event_idx for each ConditionEventType, in enum order, looked up by
  /// CheckConditionPackageEventPopup.
  /// </summary>
  public static readonly int[] ConditionEventIdxs = new int[] { 7001, 7002, 7003, 7004, 7005, 7006 };

  public static readonly int[] AdditionalItemCandidates_FiveStarHeroGet = new int[] { 7018, 7028, 7038, 7048, 7058, 7068, 7078, 7088, 7098, 7108 };

  /// <summary>
  /// Thresholds for the payback event, paired by position with the payback item list: item i can be
  /// claimed once PaybackCurrecntCount reaches entry i.
  /// </summary>
  public static readonly int[] TargetAccmConsumeCount = new int[] { 200, 350, 700, 2000, 5000, 10000, 30000, 50000, 100000, 500000 };

  private List<EventData> m_crossPromotionEvents;

  private List<EventData> m_buffEvents;

  private List<EventData> m_seasonalEvents;

  private List<EventData> m_packageEvents;

  private List<CommonExpansionEventData> m_expasnsionEvents;

  private int m_paybackCurrentCount;

  private bool m_isProgressExpansionEventReward;

  /// <summary>
  /// One counter per ConditionEventType, raised from outside this class and cleared here when the
  /// matching popup is chosen.
  /// </summary>
  public int[] m_conditionEventCounts = new int[(int)ConditionEventType.Max];

  public static readonly int[] VipDailyEventRewardId = new int[] { 40, 500, 21, 22 };

  public List<string> m_completedCrossPromotionAchievements = new List<string>();

  /// <summary>
  /// These receive times stay at MinValue until data arrives, and go back to MinValue while a
  /// refresh request is in flight, so CheckEventDataVailation sends only one request per stale
  /// batch.
  /// </summary>
  private DateTime m_eventDataReceiveTime = DateTime.MinValue;

  private DateTime m_expansionEventDataReceiveTime = DateTime.MinValue;

  private DateTime m_levelArrivalEventDataReceiveTime = DateTime.MinValue;

  /// <summary>
  /// Null until SetNewbieComebackMissionList runs; CheckNewbieOrComebackEvent handles the null
  /// case.
  /// </summary>
  private List<EtcMissionData> m_newbieComebackMissionList;

  private int m_newbieComebackDayCount;

  private int m_newbieComebackClearCount;

  private bool m_isNewNewbieOrComeback;

  private bool m_isProgressNewbieComebackReward;

  private int m_newbieComebackProgressDay;

  private DateTime m_UpdateNoticeReceiveTime = DateTime.MinValue;

  private List<NoticeInfo> m_updateNotices;

  /// <summary>
  /// event_idx values of package popups already opened in this session, so CheckPackageEventPopup
  /// does not show the same package twice.
  /// </summary>
  private List<int> m_openedPackageEvents = new List<int>();

  /// <summary>
  /// Null until SetLevelArrivalEvents runs; the getter then returns the default value, and the
  /// setter does nothing.
  /// </summary>
  private List<LevelArrivalEventData> m_levelArrivalEvents;

  /// <summary>
  /// One row per daily stamina slot, as {start hour, end hour} on today's date, end exclusive; the
  /// row index is also the bit used in the accept mask.
  /// </summary>
  public static readonly int[,] StaminaRewardHours = new int[,] { { 8, 10 }, { 12, 14 }, { 21, 23 } };

  /// <summary>
  /// Row i gives the hour window for the i-th golden-time item of the current day.
  /// </summary>
  public static readonly int[,] GoldenTimeRewardHours = new int[,] { { 8, 10 }, { 12, 14 }, { 21, 23 } };

  /// <summary>
  /// Builds empty lists so that SetEvents and the popup checks can work before any server data
  /// arrives. Expansion, level-arrival and mission lists stay null.
  /// </summary>
  private GameEvent()
  {
    m_crossPromotionEvents = new List<EventData>();
    m_buffEvents = new List<EventData>();
    m_seasonalEvents = new List<EventData>();
    m_packageEvents = new List<EventData>();
    m_openedPackageEvents = new List<int>();
    m_updateNotices = new List<NoticeInfo>();
  }

  public static GameEvent Instance
  {
    get { return FPSingleton<GameEvent>.Instance; }
  }

  /// <summary>
  /// Reading this property gives true while fewer than two login popups have been shown. Writing
  /// true resets the count to 0; writing false sets it to 2, which blocks further popups.
  /// </summary>
  public bool IsLoginEventPopupAvailable
  {
    get { return m_loginEventPopupShowCnt < 2; }
    set { m_loginEventPopupShowCnt = value ? 0 : 2; }
  }

  public List<EventData> CrossPromotionEvents
  {
    get { return m_crossPromotionEvents; }
  }
  
  public List<EventData> BuffEvents
  {
    get { return m_buffEvents; }
  }
  
  public List<EventData> SeasonalEvents
  {
    get { return m_seasonalEvents; }
  }
  
  public List<EventData> PackageEvents
  {
    get { return m_packageEvents; }
  }
  
  public int PaybackCurrecntCount
  {
    get { return m_paybackCurrentCount; }
    set { m_paybackCurrentCount = value; }
  }
  
  public bool IsProgressExpansionEventReward
  {
    get { return m_isProgressExpansionEventReward; }
    set { m_isProgressExpansionEventReward = value; }
  }
  
  public List<EtcMissionData> NewbieComebackMissionList
  {
    get { return m_newbieComebackMissionList; }
  }
  
  public int NewbieComebackDayCount
  {
    get { return m_newbieComebackDayCount; }
  }
  
  public int NewbieComebackClearCount
  {
    get { return m_newbieComebackClearCount; }
  }

  public bool IsNewNewbieOrCameback
  {
    get { return m_isNewNewbieOrComeback; }
    set { m_isNewNewbieOrComeback = value; }
  }

  public bool IsProgressNewbieComebackReward
  {
    get { return m_isProgressNewbieComebackReward; }
    set { m_isProgressNewbieComebackReward = value; }
  }

  public int NewbieComebackProgressDay
  {
    get { return m_newbieComebackProgressDay; }
  }

  public List<NoticeInfo> UpdateNotices
  {
    get { return m_updateNotices; }
  }

  /// <summary>
  /// Linear search by event type that returns the first match, or the default value when the list
  /// is null or has no entry of that type.
  /// </summary>
  public CommonExpansionEventData GetExpansionEvent(ExpansionEventType type)
  {
    if (m_expasnsionEvents != null)
    {
      int count = m_expasnsionEvents.Count;
      for (int i = 0; i < count; i++)
      {
        if (m_expasnsionEvents[i].eventType == type)
        {
          return m_expasnsionEvents[i];
        }
      }
    }
    return default(CommonExpansionEventData);
  }

  public LevelArrivalEventData GetLevelArrivalEvent(ExpansionEventType type)
  {
    if (m_levelArrivalEvents != null)
    {
      int count = m_levelArrivalEvents.Count;
      for (int i = 0; i < count; i++)
      {
        if (m_levelArrivalEvents[i].eventType == type)
        {
          return m_levelArrivalEvents[i];
        }
      }
    }
    return default(LevelArrivalEventData);
  }

  /// <summary>
  /// Overwrites every stored entry with the same eventType. If none matches, the value is dropped;
  /// a new type is never added.
  /// </summary>
  public void SetLevelArrivalEvent(LevelArrivalEventData levelArrivalEvent)
  {
    if (m_levelArrivalEvents != null)
    {
      int count = m_levelArrivalEvents.Count;
      for (int i = 0; i < count; i++)
      {
        if (m_levelArrivalEvents[i].eventType == levelArrivalEvent.eventType)
        {
          m_levelArrivalEvents[i] = levelArrivalEvent;
        }
      }
    }
  }

  /// <summary>
  /// Sorts the server list into buckets by type. The four target lists are cleared in place rather
  /// than replaced, so lists handed out through the properties stay current; events must not be
  /// null.
  /// </summary>
  public void SetEvents(List<EventData> events)
  {
    m_eventDataReceiveTime = DateTime.Now;
    m_crossPromotionEvents.Clear();
    m_buffEvents.Clear();
    m_seasonalEvents.Clear();
    m_packageEvents.Clear();
    int count = events.Count;
    for (int i = 0; i < count; i++)
    {
      EventData eventData = events[i];
      switch (eventData.type)
      {
        case GameEventType.HotTime:
          // HotTime events marked cross_promotion go to their own list for RequestCrossPromotion and
          // never appear among the buffs.
          if (eventData.event_attr.Equals("cross_promotion"))
          {
            m_crossPromotionEvents.Add(eventData);
          }
          else
          {
            m_buffEvents.Add(eventData);
          }
          break;
        case GameEventType.SeasonPackages:
          m_seasonalEvents.Add(eventData);
          break;
        // Every type that is not HotTime or SeasonPackages lands here, including FirstPurchasePackages and
        // ConditionPackages. The popup and purchase-count code looks them up in this list.
        default:
          m_packageEvents.Add(eventData);
          break;
      }
    }
    // The type comparison is weighted by ten so it always outweighs the index comparison, which
    // orders packages by type and then by event_idx. For example, a lower type paired with a
    // higher index gives -10 + 1 = -9, so the result is -1.
    m_packageEvents.Sort((EventData cmp1, EventData cmp2) =>
    {
      int result = 0;
      result += 10 * cmp1.type.CompareTo(cmp2.type);
      result += cmp1.event_idx.CompareTo(cmp2.event_idx);
      if (result > 0)
      {
        return 1;
      }
      if (result < 0)
      {
        return -1;
      }
      return 0;
    });
    m_buffEvents.Sort((EventData cmp1, EventData cmp2) => cmp1.zOrder.CompareTo(cmp2.zOrder));
    m_seasonalEvents.Sort((EventData cmp1, EventData cmp2) => cmp1.zOrder.CompareTo(cmp2.zOrder));
  }

  /// <summary>
  /// Stores the caller's list itself. When the payback event is active, the local payback counter
  /// is also reset to the server's currentValue.
  /// </summary>
  public void SetExpasionEvent(List<CommonExpansionEventData> events)
  {
    m_expansionEventDataReceiveTime = DateTime.Now;
    m_expasnsionEvents = events;
    if (IsExpansionEventValid(ExpansionEventType.PayBack))
    {
      CommonExpansionEventData paybackEvent = GetExpansionEvent(ExpansionEventType.PayBack);
      m_paybackCurrentCount = paybackEvent.currentValue;
    }
  }

  public void SetLevelArrivalEvents(List<LevelArrivalEventData> events)
  {
    m_levelArrivalEventDataReceiveTime = DateTime.Now;
    m_levelArrivalEvents = events;
  }

  /// <summary>
  /// Sorts the passed list in place by ascending priority, then keeps it as the stored notice list.
  /// </summary>
  public void SetUpdateNotices(List<NoticeInfo> notices)
  {
    m_UpdateNoticeReceiveTime = DateTime.Now;
    m_updateNotices = notices;
    m_updateNotices.Sort((NoticeInfo cmp1, NoticeInfo cmp2) => cmp1.priority.CompareTo(cmp2.priority));
  }

  /// <summary>
  /// Passing -1 for progressDay (the default) keeps the previously stored progress day; the other
  /// values are always replaced.
  /// </summary>
  public void SetNewbieComebackMissionList(int dayCount, int clearCount, List<EtcMissionData> missionDatas, int progressDay = -1)
  {
    m_newbieComebackDayCount = dayCount;
    m_newbieComebackClearCount = clearCount;
    m_newbieComebackMissionList = missionDatas;
    if (progressDay != -1)
    {
      m_newbieComebackProgressDay = progressDay;
    }
  }

  /// <summary>
  /// PayBack and GoldenTime count as valid only if they have items and now falls within the seven
  /// days from beginTime, with the end excluded. Every other type is reported valid here.
  /// </summary>
  public bool IsExpansionEventValid(ExpansionEventType type)
  {
    DateTime now = DateTime.Now;
    if (type == ExpansionEventType.PayBack || type == ExpansionEventType.GoldenTime)
    {
      CommonExpansionEventData expansionEvent = GetExpansionEvent(type);
      return expansionEvent.itemList != null && expansionEvent.itemList.Count > 0 && expansionEvent.beginTime <= now && now < expansionEvent.beginTime.AddDays(7.0);
    }
    return true;
  }

  /// <summary>
  /// Records a claimed reward locally. Item-list events mark the indexed item as accepted, and an
  /// index past the end is ignored. Level-arrival style events set bit itemIndex in their accept
  /// mask: for example, accept 0b0101 with itemIndex 1 becomes 0b0111.
  /// </summary>
  public void UpdateExpasionEventReward(ExpansionEventType type, int itemIndex)
  {
    switch (type)
    {
      case ExpansionEventType.GoldenTime:
      case ExpansionEventType.PayBack:
      {
        CommonExpansionEventData expansionEvent = GetExpansionEvent(type);
        if (itemIndex < expansionEvent.itemList.Count)
        {
          // The item is copied out, changed and written back into the list, so that the list holds
          // the updated value.
          EventItemInfo itemInfo = expansionEvent.itemList[itemIndex];
          itemInfo.accept = true;
          expansionEvent.itemList[itemIndex] = itemInfo;
        }
        break;
      }
      case ExpansionEventType.LevelArrival:
      case ExpansionEventType.VIPArrival:
      case ExpansionEventType.VIPDiscount:
      case ExpansionEventType.SteminaDaily:
      case ExpansionEventType.ClearTicketDaily:
      case ExpansionEventType.CheeseCountDaily:
      case ExpansionEventType.KeyCountDaily:
      case ExpansionEventType.SwordCountDaily:
      {
        LevelArrivalEventData levelArrivalEvent = GetLevelArrivalEvent(type);
        levelArrivalEvent.accept = levelArrivalEvent.accept | (1 << itemIndex);
        SetLevelArrivalEvent(levelArrivalEvent);
        break;
      }
    }
  }

  /// <summary>
  /// Opens the update-notice screen if login popups are still allowed and at least one notice is
  /// stored. Showing it uses up one of the two login popup slots.
  /// </summary>
  public bool CheckNoticeEventPopup()
  {
    bool shown = false;
    if (IsLoginEventPopupAvailable && m_updateNotices.Count > 0)
    {
      sgs_PanelManager.ShowScreen("Event_Update", "all", true, false, false, false, false);
      shown = true;
    }
    if (shown)
    {
      m_loginEventPopupShowCnt++;
    }
    return shown;
  }

  /// <summary>
  /// Shows at most one package popup per call: the first monthly, special or limited package, in
  /// the sorted package order, that is active now, has purchases left and has not been opened this
  /// session.
  /// </summary>
  public bool CheckPackageEventPopup()
  {
    bool shown = false;
    if (IsLoginEventPopupAvailable)
    {
      int count = m_packageEvents.Count;
      DateTime now = DateTime.Now;
      for (int i = 0; i < count; i++)
      {
        EventData eventData = m_packageEvents[i];
        if (eventData.type == GameEventType.MonthlyPackagesRoot || eventData.type == GameEventType.SpecialPackages || eventData.type == GameEventType.LimitedPackages)
        {
          if (!m_openedPackageEvents.Contains(eventData.event_idx) && eventData.beginTime <= now && eventData.endTime >= now && eventData.limitCount - eventData.current > 0)
          {
            // The package is marked as opened before it is shown, so the next call moves on to the
            // next eligible package.
            m_openedPackageEvents.Add(eventData.event_idx);
            switch (eventData.type)
            {
              case GameEventType.MonthlyPackagesRoot:
              {
                sgs_PanelManager.ShowScreen("Event_Monthly", "all", true, false, false, false, false);
                PageEventMonthly monthlyPage = Util.GetPanelComponent<PageEventMonthly>("Event_Monthly");
                monthlyPage.SetEvent(eventData);
                shown = true;
                break;
              }
              case GameEventType.SpecialPackages:
              case GameEventType.LimitedPackages:
              {
                sgs_PanelManager.ShowScreen("Event_Special", "all", true, false, false, false, false);
                PageEventSpecial specialPage = Util.GetPanelComponent<PageEventSpecial>("Event_Special");
                specialPage.SetEvent(eventData);
                shown = true;
                break;
              }
            }
          }
        }
        if (shown)
        {
          break;
        }
      }
    }
    if (shown)
    {
      m_loginEventPopupShowCnt++;
    }
    return shown;
  }

  /// <summary>
  /// Returns a first-purchase package only while none of them has been bought (current is 0 for
  /// all). Among those active now, the loop keeps the last one in ascending event_idx order, which
  /// is the highest index. Otherwise it returns a fresh EventData, which callers treat as none when
  /// event_idx is 0.
  /// </summary>
  public EventData GetCurrecntFirstPurchaseEvent()
  {
    EventData result = new EventData();
    List<EventData> firstPurchaseEvents = m_packageEvents.FindAll((EventData e) => e.type == GameEventType.FirstPurchasePackages);
    if (firstPurchaseEvents.FindAll((EventData e) => e.current != 0).Count == 0)
    {
      firstPurchaseEvents.Sort((EventData cmp1, EventData cmp2) => cmp1.event_idx.CompareTo(cmp2.event_idx));
      DateTime now = DateTime.Now;
      int count = firstPurchaseEvents.Count;
      for (int i = 0; i < count; i++)
      {
        EventData eventData = firstPurchaseEvents[i];
        if (eventData.beginTime <= now && eventData.endTime >= now && eventData.current == 0)
        {
          result = eventData;
        }
      }
    }
    return result;
  }

  /// <summary>
  /// Offers the first-purchase popup at most once every seven days, using a tick count stored in
  /// the local account status, where 0 means it was never shown.
  /// </summary>
  public bool CheckFirstPurchaseEventPopup()
  {
    bool shown = false;
    if (IsLoginEventPopupAvailable)
    {
      bool popupDue = false;
      DateTime now = DateTime.Now;
      if (PrivateDBManager.Instance.m_accountLocalStatus.m_firstPurchaseEventPopupTime == 0L)
      {
        popupDue = true;
      }
      else
      {
        DateTime lastPopupTime = new DateTime(PrivateDBManager.Instance.m_accountLocalStatus.m_firstPurchaseEventPopupTime);
        if ((now - lastPopupTime).TotalDays >= 7.0)
        {
          popupDue = true;
        }
      }
      if (popupDue)
      {
        // The timestamp is saved before the lookup, so a week-long wait starts even when no
        // first-purchase package turns out to be available.
        PrivateDBManager.Instance.m_accountLocalStatus.m_firstPurchaseEventPopupTime = now.Ticks;
        PrivateDBManager.Instance.m_accountLocalStatus.Save();
        EventData eventData = GetCurrecntFirstPurchaseEvent();
        if (eventData.event_idx != 0)
        {
          sgs_PanelManager.ShowScreen("Event_Special", "all", true, false, false, false, false);
          PageEventSpecial specialPage = Util.GetPanelComponent<PageEventSpecial>("Event_Special");
          SoulkingLogAPI.CashLeadView(App.Instance.m_userData.m_worldID, App.Instance.m_userData.Level, App.Instance.m_userData.m_vipData.VipLevel, 1, eventData.event_idx.ToString());
          specialPage.SetEvent(eventData);
          shown = true;
        }
        else
        {
          shown = false;
        }
      }
    }
    if (shown)
    {
      m_loginEventPopupShowCnt++;
    }
    return shown;
  }

  /// <summary>
  /// Chooses one triggered condition in a fixed priority order: OneMore, LegendHeroGet,
  /// FirstPromotion, Evolution, FourStarHeroMaxLevel, and then EquipmentEnhanceFail, which needs at
  /// least 3. Only the chosen counter is cleared, so the others stay for later calls. This check
  /// does not use the login popup limit.
  /// </summary>
  public bool CheckConditionPackageEventPopup()
  {
    int eventIdx = 0;
    int conditionType = 0;
    if (m_conditionEventCounts[(int)ConditionEventType.OneMore] > 0)
    {
      m_conditionEventCounts[(int)ConditionEventType.OneMore] = 0;
      eventIdx = ConditionEventIdxs[(int)ConditionEventType.OneMore];
      conditionType = (int)ConditionEventType.OneMore;
    }
    else if (m_conditionEventCounts[(int)ConditionEventType.LegendHeroGet] > 0)
    {
      m_conditionEventCounts[(int)ConditionEventType.LegendHeroGet] = 0;
      eventIdx = ConditionEventIdxs[(int)ConditionEventType.LegendHeroGet];
      conditionType = (int)ConditionEventType.LegendHeroGet;
    }
    else if (m_conditionEventCounts[(int)ConditionEventType.FirstPromotion] > 0)
    {
      m_conditionEventCounts[(int)ConditionEventType.FirstPromotion] = 0;
      eventIdx = ConditionEventIdxs[(int)ConditionEventType.FirstPromotion];
      conditionType = (int)ConditionEventType.FirstPromotion;
    }
    else if (m_conditionEventCounts[(int)ConditionEventType.Evolution] > 0)
    {
      m_conditionEventCounts[(int)ConditionEventType.Evolution] = 0;
      eventIdx = ConditionEventIdxs[(int)ConditionEventType.Evolution];
      conditionType = (int)ConditionEventType.Evolution;
    }
    else if (m_conditionEventCounts[(int)ConditionEventType.FourStarHeroMaxLevel] > 0)
    {
      m_conditionEventCounts[(int)ConditionEventType.FourStarHeroMaxLevel] = 0;
      eventIdx = ConditionEventIdxs[(int)ConditionEventType.FourStarHeroMaxLevel];
      conditionType = (int)ConditionEventType.FourStarHeroMaxLevel;
    }
    else if (m_conditionEventCounts[(int)ConditionEventType.EquipmentEnhanceFail] >= 3)
    {
      m_conditionEventCounts[(int)ConditionEventType.EquipmentEnhanceFail] = 0;
      eventIdx = ConditionEventIdxs[(int)ConditionEventType.EquipmentEnhanceFail];
      conditionType = (int)ConditionEventType.EquipmentEnhanceFail;
    }
    if (eventIdx != 0)
    {
      // The condition package must be present among the received package events; otherwise nothing
      // is shown, although the counter has already been cleared.
      EventData eventData = m_packageEvents.Find((EventData e) => e.type == GameEventType.ConditionPackages && e.event_idx == eventIdx);
      if (eventData.event_idx != 0)
      {
        bool showPopup = true;
        DateTime now = DateTime.Now;
        if (eventData.current > 0)
        {
          // 604800 seconds is seven days, so a package bought within the last week is not offered
          // again.
          if ((now - eventData.lastPurchasedTime).TotalSeconds < 604800.0)
          {
            showPopup = false;
          }
        }
        if (PrivateDBManager.Instance.m_accountLocalStatus.m_conditionEventPopupTimes.ContainsKey(eventIdx))
        {
          DateTime lastPopupTime = new DateTime(PrivateDBManager.Instance.m_accountLocalStatus.m_conditionEventPopupTimes[eventIdx]);
          // Each condition package is offered at most once per 24 hours, tracked per event_idx in
          // the local account status.
          if ((now - lastPopupTime).TotalHours < 24.0)
          {
            showPopup = false;
          }
        }
        if (showPopup)
        {
          PrivateDBManager.Instance.m_accountLocalStatus.m_conditionEventPopupTimes[eventIdx] = now.Ticks;
          PrivateDBManager.Instance.m_accountLocalStatus.Save();
          // The legend-hero package opens its own condition page with the extra item candidates.
          // Every other condition package uses the special-package page.
          if (ConditionEventIdxs[(int)ConditionEventType.LegendHeroGet] == eventIdx)
          {
            sgs_PanelManager.ShowScreen("Event_Condition", "all", true, false, false, false, false);
            PageEventCondition conditionPage = Util.GetPanelComponent<PageEventCondition>("Event_Condition");
            conditionPage.SetEvent(eventData, AdditionalItemCandidates_FiveStarHeroGet);
          }
          else
          {
            sgs_PanelManager.ShowScreen("Event_Special", "all", true, false, false, false, false);
            PageEventSpecial specialPage = Util.GetPanelComponent<PageEventSpecial>("Event_Special");
            specialPage.SetEvent(eventData);
          }
          // The log code is 10 plus the condition's enum value; for example, Evolution (2) logs
          // 12. The first-purchase popup logs 1.
          SoulkingLogAPI.CashLeadView(App.Instance.m_userData.m_worldID, App.Instance.m_userData.Level, App.Instance.m_userData.m_vipData.VipLevel, 10 + conditionType, eventData.event_idx.ToString());
        }
      }
    }
    return true;
  }

  /// <summary>
  /// Reports a stamina reward when the current time falls in the hour window of a table row whose
  /// bit is not set in the SteminaDaily accept mask. Each row key serves both as the row in
  /// StaminaRewardHours and as the bit. For example, key 1 covers 12:00 to 14:00 today and checks
  /// bit 0b10.
  /// </summary>
  public bool CheckRewardDailyStaminaEvent()
  {
    List<KeyValuePair<int, object>> rows = System.Linq.Enumerable.ToList<KeyValuePair<int, object>>(DB.GetTable(DF.TABLE.DB_daily_Stamina));
    rows.Sort((KeyValuePair<int, object> cmp1, KeyValuePair<int, object> cmp2) => cmp1.Key.CompareTo(cmp2.Key));
    DateTime now = DateTime.Now;
    DateTime today = DateTime.Today;
    int accepted = Instance.GetLevelArrivalEvent(ExpansionEventType.SteminaDaily).accept;
    int count = rows.Count;
    for (int i = 0; i < count; i++)
    {
      int key = rows[i].Key;
      DateTime startTime = today.AddHours(StaminaRewardHours[key, 0]);
      DateTime endTime = today.AddHours(StaminaRewardHours[key, 1]);
      if ((accepted & (1 << key)) == 0 && startTime <= now && now < endTime)
      {
        return true;
      }
    }
    return false;
  }

  /// <summary>
  /// A level reward is pending when some table row's required level has been reached but its bit in
  /// the LevelArrival accept mask is still clear.
  /// </summary>
  public bool CheckRewardUserLevelEvent()
  {
    List<KeyValuePair<int, object>> rows = System.Linq.Enumerable.ToList<KeyValuePair<int, object>>(DB.GetTable(DF.TABLE.DB_level_event));
    rows.Sort((KeyValuePair<int, object> cmp1, KeyValuePair<int, object> cmp2) => cmp1.Key.CompareTo(cmp2.Key));
    int accepted = Instance.GetLevelArrivalEvent(ExpansionEventType.LevelArrival).accept;
    int count = rows.Count;
    for (int i = 0; i < count; i++)
    {
      int key = rows[i].Key;
      int conditionLevel = DB.GetInt(DF.TABLE.DB_level_event, DF.DB_level_event.condition_lv, key);
      if ((accepted & (1 << key)) == 0 && App.Instance.m_userData.Level >= conditionLevel)
      {
        return true;
      }
    }
    return false;
  }

  /// <summary>
  /// Same check as the user-level rewards, but it compares VIP level against the VIP event table
  /// and uses the VIPArrival mask.
  /// </summary>
  public bool CheckRewardVIPLevelEvent()
  {
    List<KeyValuePair<int, object>> rows = System.Linq.Enumerable.ToList<KeyValuePair<int, object>>(DB.GetTable(DF.TABLE.DB_level_vipevent));
    rows.Sort((KeyValuePair<int, object> cmp1, KeyValuePair<int, object> cmp2) => cmp1.Key.CompareTo(cmp2.Key));
    int accepted = Instance.GetLevelArrivalEvent(ExpansionEventType.VIPArrival).accept;
    int count = rows.Count;
    for (int i = 0; i < count; i++)
    {
      int key = rows[i].Key;
      int conditionLevel = DB.GetInt(DF.TABLE.DB_level_vipevent, DF.DB_level_vipevent.condition_lv, key);
      if ((accepted & (1 << key)) == 0 && App.Instance.m_userData.m_vipData.VipLevel >= conditionLevel)
      {
        return true;
      }
    }
    return false;
  }

  public bool CheckGoldenTimeEvent()
  {
    if (!Instance.IsExpansionEventValid(ExpansionEventType.GoldenTime))
    {
      return false;
    }
    CommonExpansionEventData goldenTimeEvent = Instance.GetExpansionEvent(ExpansionEventType.GoldenTime);
    // Whole days since the event began pick the block of items for today. For example, 3.5 days in
    // gives dayIndex 3 and items 9 to 11; item startIndex + i is then matched with hour window i.
    int dayIndex = (int)(DateTime.Now - goldenTimeEvent.beginTime).TotalDays;
    int startIndex = dayIndex * GoldenTimeRewardCountPerDay;
    DateTime now = DateTime.Now;
    List<EventItemInfo> items = goldenTimeEvent.itemList;
    for (int i = 0; i < GoldenTimeRewardCountPerDay; i++)
    {
      int itemIndex = startIndex + i;
      if (itemIndex >= items.Count)
      {
        break;
      }
      DateTime today = DateTime.Today;
      DateTime startTime = today.AddHours(GoldenTimeRewardHours[i, 0]);
      DateTime endTime = today.AddHours(GoldenTimeRewardHours[i, 1]);
      if (startTime <= now && now < endTime)
      {
        if (!items[itemIndex].accept)
        {
          return true;
        }
      }
    }
    return false;
  }

  /// <summary>
  /// With no missions stored, the stored new-user flag is the answer. Otherwise a newbie has a
  /// pending reward for any unrewarded mission whose index is below dayCount. A comeback user also
  /// needs the index to be at most clearCount and the mission to be Complete. For example, with
  /// dayCount 3, indices 0 to 2 qualify.
  /// </summary>
  public bool CheckNewbieOrComebackEvent()
  {
    if (m_newbieComebackMissionList == null || m_newbieComebackMissionList.Count == 0)
    {
      return m_isNewNewbieOrComeback;
    }
    LoginUserType userType = App.Instance.m_userData.m_userType;
    int dayCount = Instance.NewbieComebackDayCount;
    int clearCount = Instance.NewbieComebackClearCount;
    List<EtcMissionData> missions = Instance.NewbieComebackMissionList;
    int count = missions.Count;
    for (int i = 0; i < count; i++)
    {
      EtcMissionData mission = missions[i];
      if (mission.completeStatus != AchievementCompleteStatus.Rewarded)
      {
        if (userType == LoginUserType.Newbi)
        {
          if (i <= dayCount - 1)
          {
            return true;
          }
        }
        else if (userType == LoginUserType.Comeback && i <= dayCount - 1 && i <= clearCount && mission.completeStatus == AchievementCompleteStatus.Complete)
        {
          return true;
        }
      }
    }
    return false;
  }

  /// <summary>
  /// Walks the payback items alongside TargetAccmConsumeCount, and items beyond that array's length
  /// are never considered. For example, a count of 400 meets the first two thresholds (200 and
  /// 350), so the result is true if either of those items is still unaccepted.
  /// </summary>
  public bool CheckPaybackEvent()
  {
    if (!Instance.IsExpansionEventValid(ExpansionEventType.PayBack))
    {
      return false;
    }
    CommonExpansionEventData paybackEvent = Instance.GetExpansionEvent(ExpansionEventType.PayBack);
    List<EventItemInfo> items = paybackEvent.itemList;
    int count = items.Count;
    for (int i = 0; i < count; i++)
    {
      if (i >= TargetAccmConsumeCount.Length)
      {
        break;
      }
      if (!items[i].accept && Instance.PaybackCurrecntCount >= TargetAccmConsumeCount[i])
      {
        return true;
      }
    }
    return false;
  }

  /// <summary>
  /// A VIP shop reward is pending when VIP level reaches a discount row's required VIP level and
  /// that row's bit in the VIPDiscount mask is clear.
  /// </summary>
  public bool CheckVipShopEvent()
  {
    List<KeyValuePair<int, object>> rows = System.Linq.Enumerable.ToList<KeyValuePair<int, object>>(DB.GetTable(DF.TABLE.DB_VIP_discount));
    rows.Sort((KeyValuePair<int, object> cmp1, KeyValuePair<int, object> cmp2) => cmp1.Key.CompareTo(cmp2.Key));
    int accepted = Instance.GetLevelArrivalEvent(ExpansionEventType.VIPDiscount).accept;
    int count = rows.Count;
    for (int i = 0; i < count; i++)
    {
      int key = rows[i].Key;
      int conditionLevel = DB.GetInt(DF.TABLE.DB_VIP_discount, DF.DB_VIP_discount.condition_VIP_lv, key);
      if ((accepted & (1 << key)) == 0 && App.Instance.m_userData.m_vipData.VipLevel >= conditionLevel)
      {
        return true;
      }
    }
    return false;
  }

  /// <summary>
  /// True as soon as any VIP daily type has an accept mask of zero, meaning none of its rewards has
  /// been claimed.
  /// </summary>
  public bool CheckVipDaily()
  {
    int count = VIPDailyEventTypes.Length;
    for (int i = 0; i < count; i++)
    {
      if (GetLevelArrivalEvent(VIPDailyEventTypes[i]).accept == 0)
      {
        return true;
      }
    }
    return false;
  }

  /// <summary>
  /// Every check runs, with no short-circuit, and the result is true when at least one of them
  /// reports a pending reward.
  /// </summary>
  public bool CheckRewardEventAll()
  {
    int rewardCount = 0;
    rewardCount += CheckRewardDailyStaminaEvent() ? 1 : 0;
    rewardCount += CheckRewardUserLevelEvent() ? 1 : 0;
    rewardCount += CheckRewardVIPLevelEvent() ? 1 : 0;
    rewardCount += CheckNewbieOrComebackEvent() ? 1 : 0;
    rewardCount += CheckGoldenTimeEvent() ? 1 : 0;
    rewardCount += CheckPaybackEvent() ? 1 : 0;
    rewardCount += CheckVipDaily() ? 1 : 0;
    return rewardCount != 0;
  }

  public void CheckEventDataVailation()
  {
    // Data received before the most recent 05:00 reset is treated as stale. Before 05:00, that
    // cutoff is yesterday's 05:00.
    DateTime resetTime = DateTime.Now.AddHours(-5.0).Date.AddHours(5.0);
    if (m_eventDataReceiveTime != DateTime.MinValue && m_eventDataReceiveTime < resetTime)
    {
      // Clearing the receive time before sending the request means the next call does not request
      // again; SetEvents stamps a new time when the reply arrives.
      m_eventDataReceiveTime = DateTime.MinValue;
      PacketManager.Instance.gameClient.RequestEventList(1, (int)LocalizationManager.Instance.Language);
    }
    if (m_expansionEventDataReceiveTime != DateTime.MinValue && m_expansionEventDataReceiveTime < resetTime)
    {
      m_expansionEventDataReceiveTime = DateTime.MinValue;
      PacketManager.Instance.gameClient.RequestExpansionEventList(1, (int)LocalizationManager.Instance.Language);
    }
    if (m_UpdateNoticeReceiveTime != DateTime.MinValue && m_UpdateNoticeReceiveTime < resetTime)
    {
      m_UpdateNoticeReceiveTime = DateTime.MinValue;
      PacketManager.Instance.gameClient.RequestNoticeList(1, (int)LocalizationManager.Instance.Language);
    }
  }

  /// <summary>
  /// Runs only on Android. One request is sent for each stored cross-promotion event whose desc
  /// matches the code, that is active now, and whose title is not yet among the achievements
  /// completed locally.
  /// </summary>
  public void RequestCrossPromotion(string achievementCode)
  {
    if (Application.platform != RuntimePlatform.Android)
    {
      return;
    }
    int count = m_crossPromotionEvents.Count;
    DateTime now = DateTime.Now;
    for (int i = 0; i < count; i++)
    {
      EventData eventData = m_crossPromotionEvents[i];
      if (eventData.desc.Equals(achievementCode) && eventData.beginTime <= now && eventData.endTime >= now && !PrivateDBManager.Instance.m_accountLocalStatus.m_crossPromotionAchievements.Contains(eventData.title))
      {
        PacketManager.Instance.gameClient.RequestCrossPromotion(NMSession.GetInstance().GetPlayerID(), achievementCode);
      }
    }
  }

  /// <summary>
  /// A package with a non-zero parentEvent_idx shares its parent's limit, so the remaining count is
  /// read from the parent; otherwise it is read from the package itself. An unknown packageID gives
  /// 0.
  /// </summary>
  public int GetPackageRemainCount(int packageID)
  {
    int remainCount = 0;
    int parentIdx = 0;
    int count = Instance.m_packageEvents.Count;
    for (int i = 0; i < count; i++)
    {
      EventData eventData = Instance.m_packageEvents[i];
      if (eventData.event_idx == packageID)
      {
        if (eventData.parentEvent_idx != 0)
        {
          parentIdx = eventData.parentEvent_idx;
        }
        else
        {
          remainCount = eventData.limitCount - eventData.current;
        }
        break;
      }
    }
    if (parentIdx != 0)
    {
      for (int i = 0; i < count; i++)
      {
        EventData parentEvent = Instance.m_packageEvents[i];
        if (parentEvent.event_idx == parentIdx)
        {
          remainCount = parentEvent.limitCount - parentEvent.current;
        }
      }
    }
    return remainCount;
  }

  /// <summary>
  /// Mirrors GetPackageRemainCount: a purchase raises the parent's current count when the package
  /// has a parent, and the package's own count otherwise. The changed copy is written back into
  /// m_packageEvents.
  /// </summary>
  public void IncreasePackageCount(int packageID)
  {
    int parentIdx = 0;
    int count = Instance.m_packageEvents.Count;
    for (int i = 0; i < count; i++)
    {
      EventData eventData = Instance.m_packageEvents[i];
      if (eventData.event_idx == packageID)
      {
        if (eventData.parentEvent_idx != 0)
        {
          parentIdx = eventData.parentEvent_idx;
        }
        else
        {
          Debug.Log("PackageCount Add");
          eventData.current++;
          Instance.m_packageEvents[i] = eventData;
        }
        break;
      }
    }
    if (parentIdx != 0)
    {
      for (int i = 0; i < count; i++)
      {
        EventData parentEvent = Instance.m_packageEvents[i];
        if (parentEvent.event_idx == parentIdx)
        {
          parentEvent.current++;
          Instance.m_packageEvents[i] = parentEvent;
          break;
        }
      }
    }
  }
}
