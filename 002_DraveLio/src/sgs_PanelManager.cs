/*
 * Keeps a registry of UI screens and their panels, keyed by screen name, and runs their animated
 * show, hide and toggle moves, creating a screen from its prefab when a show names an unregistered
 * one. Static wrappers forward to instance methods, and ShowScreenInst and HideScreenInst raise an
 * input block, fire the screen's callback and hand one sgs_MovingScreens entry per panel to
 * WaitAddToMovePanels. That coroutine fires panel callbacks, settles a clash with a move already
 * running for the same panel and appends to m_movingScreenList. The first entry in an empty list
 * starts MovePanels, which interpolates all entries frame by frame, deletes hidden screens marked
 * for removal once the list drains, and lifts the input block. m_stackScreenList records shown
 * screens as a navigation history that HideLastScreenInst and ShowParentScreenInst walk back
 * through, while m_lastScreenName refuses a second show of the same screen in a row.
 */
#define ENABLE_DEBUG_LOG

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class sgs_PanelManager : MonoBehaviour
{
    /// <summary>
    /// Backing field for Instance, filled lazily by its getter, which searches the loaded scene
    /// first and creates a new object only when none is found.
    /// </summary>
    [SerializeField]
    private static sgs_PanelManager m_instance;

    /// <summary>
    /// Set by DeactiveAllScreensInst and cleared by ActiveAllScreensInst; each returns at once when
    /// the flag already matches, so repeating the same call does nothing until the other one runs.
    /// </summary>
    private bool m_isAllDeactive;
    /// <summary>
    /// Holds the screen returned by CreateScreen during a show (null if the prefab failed); reset
    /// to null in Start and whenever WaitAddToMovePanels fires a panel's show callback.
    /// </summary>
    private sgs_Screen m_creatingScreen;
    /// <summary>
    /// Moves in the order WaitAddToMovePanels appended them; MovePanels runs while this list is
    /// non-empty, and an entry flagged as queued only advances once it sits at index 0.
    /// </summary>
    private List<sgs_MovingScreens> m_movingScreenList = new List<sgs_MovingScreens>();
    /// <summary>
    /// Screens by m_screenName, rebuilt from scratch by FindScreens and shrunk by DeleteScreen;
    /// every show, hide and lookup goes through it, so a screen missing here cannot be animated.
    /// </summary>
    public Dictionary<string, sgs_Screen> m_screenList = new Dictionary<string, sgs_Screen>();
    /// <summary>
    /// Navigation history with the current screen last. ShowScreenInst moves a matching record to
    /// the top, HideScreenInst pops non-main records, and HideAllScreensInst with clearing keeps
    /// only main-screen records.
    /// </summary>
    public List<SaveScreen> m_stackScreenList = new List<SaveScreen>();
    /// <summary>
    /// When set, a main screen's panels end a show with m_isShown false, and WaitAddToMovePanels
    /// deactivates such a panel right after its show callback if it has one.
    /// </summary>
    public bool m_isNoShowMainScreen;
    /// <summary>
    /// When set, MovePanels adds Time.fixedDeltaTime per rendered frame instead of the real frame
    /// time, so a move lasts a number of frames rather than seconds: with fixedDeltaTime 0.02, a
    /// 0.5 s move takes about 25 frames.
    /// </summary>
    public bool m_isUseFixedDeltaTime;

    /// <summary>
    /// Screen most recently accepted by ShowScreenInst; a second show of that name is refused until
    /// HideScreenInst, ClearSaveScreen, CheckForOtherInstances or a show that queued nothing clears
    /// it. SwitchingScreen reads it to detect a failed show.
    /// </summary>
    public string m_lastScreenName;

    /// <summary>
    /// On first use searches the scene with FindObjectOfType and, if nothing is found, creates a
    /// GameObject named PanelManager carrying this component, so the static wrappers get an
    /// instance even when none was placed in the scene.
    /// </summary>
    public static sgs_PanelManager Instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = (sgs_PanelManager)FindObjectOfType(typeof(sgs_PanelManager));

                if (m_instance == null)
                {
                    GameObject panelMgr = new GameObject("PanelManager");
                    m_instance = panelMgr.AddComponent<sgs_PanelManager>();
                }
            }
            return m_instance;
        }
    }

    public bool IsAllDeactive
    {
        get { return m_isAllDeactive; }
    }

    /// <summary>
    /// Runs as a coroutine that ends in the same frame. The order matters: camera children are
    /// activated so FindScreens accepts them, registered panels are snapped off-screen, duplicates
    /// are resolved and the registry rebuilt, and only then is the main screen shown.
    /// </summary>
    IEnumerator Start()
    {
        m_creatingScreen = null;

        // Activates every direct child of the main camera; FindScreens registers a non-main screen
        // only when it is active in the hierarchy, and CreateScreen parents new screens here as
        // well.
        int ipanel = 0;
        while (ipanel < Camera.main.transform.childCount)
        {
            Camera.main.transform.GetChild(ipanel).gameObject.SetActive(true);
            ipanel++;
        }

        // Snaps every panel of every screen already in m_screenList off-screen without animation
        // (isSaveHide also takes panels that are neither shown nor moving) and drops non-main
        // stack records; FindScreens runs only afterwards, inside CheckForOtherInstances.
        HideAllScreensInst(true, false, true);
        // Resets and rebuilds every loaded manager and destroys this object's GameObject when more
        // than one manager exists; Unity defers the destruction to the end of the frame, so the
        // rest of this Start still runs.
        CheckForOtherInstances();

        // don't destroy this panelmanager 
        DontDestroyOnLoad(gameObject);

        ShowMainScreen();
        yield break;
    }

    /// <summary>
    /// Rebuilds m_screenList from every loaded sgs_Screen, inactive ones included, keeping those
    /// active in the hierarchy plus main screens. GetPanels(false) runs on each kept screen before
    /// the key check, so a duplicate name still gathers its panels, but the first screen enumerated
    /// under that name is the one registered.
    /// </summary>
    public void FindScreens()
    {
        m_screenList.Clear();
        foreach (sgs_Screen item in Resources.FindObjectsOfTypeAll(typeof(sgs_Screen)))
        {
            if (item.gameObject.activeInHierarchy || item.m_isMainScreen)
            {
                item.GetPanels(false);

                if (!m_screenList.ContainsKey(item.m_screenName))
                {
                    m_screenList.Add(item.m_screenName, item);
                }
            }
        }
    }

    private bool FindScreen(string screenName)
    {
        return m_screenList.ContainsKey(screenName);
    }

    /// <summary>
    /// Acts on every loaded manager, this one included: clears its last screen name and stack, then
    /// rebuilds its registry, before deciding whether this object must go.
    /// </summary>
    public void CheckForOtherInstances()
    {
        var panelManagers = Resources.FindObjectsOfTypeAll(typeof(sgs_PanelManager)) as sgs_PanelManager[];
        foreach (var name in panelManagers)
        {
            name.m_lastScreenName = string.Empty;
            name.m_stackScreenList.Clear();
            name.FindScreens();
        }

        if (panelManagers.Length > 1)
        {
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// Static entry points; each forwards to the matching instance method on Instance, creating the
    /// manager on first use.
    /// </summary>
    public static void ShowMainScreen()
    {
        Instance.ShowMainScreenInst();
    }

    /// <summary>
    /// The defaults show every panel of the screen ("all") as an addition on top of what is already
    /// visible, with no queuing and no toggle.
    /// </summary>
    public static bool ShowScreen(string screenName, string panelName = "all",
                                  bool isAdditional = true, bool isHideParent = false,
                                  bool isQueued = false, bool isAllQueued = false, bool isToggle = false)
    {
        return Instance.ShowScreenInst(screenName, panelName, isAdditional, isHideParent, isQueued, isAllQueued, isToggle);
    }

    public static bool ShowParentScreen()
    {
        return Instance.ShowParentScreenInst();
    }

    public static void HideScreen(string screenName, string panelName,
                                  bool isQueued = false, bool isAllQueued = false, bool isToggle = false)
    {
        Instance.HideScreenInst(screenName, panelName, isQueued, isAllQueued, isToggle);
    }

    public static void HideLastScreen()
    {
        Instance.HideLastScreenInst();
    }

    /// <summary>
    /// isInstant snaps panels off with no callbacks, otherwise hides are queued; isClearStackList
    /// both trims non-main stack records and is passed into each hide move.
    /// </summary>
    public static void HideAllScreens(bool isInstant, bool isQueued, bool isSaveHide, bool isClearStackList = true)
    {
        Instance.HideAllScreensInst(isInstant, isQueued, isSaveHide, isClearStackList);
    }

    public static void ActiveAllScreens(bool isMainScreenInclude = false)
    {
        Instance.ActiveAllScreensInst(isMainScreenInclude);
    }

    public static void DeactiveAllScreens(bool isMainScreenInclude = false)
    {
        Instance.DeactiveAllScreensInst(isMainScreenInclude);
    }

    /// <summary>
    /// Unlike ShowScreen and HideScreen, no parameter has a default here.
    /// </summary>
    public static void TogglePanel(string screenName, string panelName,
                                   bool isAdditional, bool isHideParent,
                                   bool isQueued, bool isAllQueued)
    {
        Instance.TogglePanelInst(screenName, panelName, isAdditional, isHideParent, isQueued, isAllQueued);
    }

    public static sgs_Screen GetCurrentScreen()
    {
        return Instance.GetCurrentScreenInst();
    }

    public static sgs_Screen GetScreen(string screenName)
    {
        return Instance.GetScreenInst(screenName);
    }

    public static sgs_Panel GetPanel(string screenName, string panelName)
    {
        return Instance.GetPanelInst(screenName, panelName);
    }

    public static bool IsExistStackList(string screenName, string panelName)
    {
        return Instance.IsExistStackListInst(screenName, panelName);
    }

    public static bool IsShowedPanel(string screenName, string panelName)
    {
        return Instance.IsShowedPanelInst(screenName, panelName);
    }

    /// <summary>
    /// Returns the screen named by the top stack record, or null when the stack is empty or that
    /// name is no longer registered, for example after DeleteScreen.
    /// </summary>
    public sgs_Screen GetCurrentScreenInst()
    {
        int stack = m_stackScreenList.Count;
        if (stack >= 1)
        {
            SaveScreen savedScreen = m_stackScreenList[stack - 1];
            return GetScreenInst(savedScreen.m_screenName);
        }
        return null;
    }

    /// <summary>
    /// Null or empty names return null before the dictionary is touched; its ContainsKey would
    /// throw on a null key.
    /// </summary>
    public sgs_Screen GetScreenInst(string screenName)
    {
        if (screenName == string.Empty || screenName == null)
        {
            return null;
        }
        if (m_screenList.ContainsKey(screenName))
        {
            return m_screenList[screenName];
        }
        return null;
    }

    /// <summary>
    /// Returns the first panel whose m_panelName matches. "all" is an alias for the panel whose
    /// name equals the screen name, so GetPanel("Lobby", "all") returns the panel named Lobby. Null
    /// for an unknown screen or no match; an empty name matches only a panel with an empty name.
    /// </summary>
    public sgs_Panel GetPanelInst(string screenName, string panelName)
    {
        if (m_screenList.ContainsKey(screenName))
        {
            int panelCount = m_screenList[screenName].m_panelList.Length;
            for (int i = 0; i < panelCount; i++)
            {

                if (panelName == "all")
                {
                    if (m_screenList[screenName].m_panelList[i].m_panelName == screenName)
                    {
                        return m_screenList[screenName].m_panelList[i];
                    }
                }
                else
                {
                    if (m_screenList[screenName].m_panelList[i].m_panelName == panelName)
                    {
                        return m_screenList[screenName].m_panelList[i];
                    }
                }
            }
        }
        return null;
    }

    /// <summary>
    /// No "all" alias here. -1 means not found, and IsPanelMoving then reports false because moves
    /// only carry indices from 0 up.
    /// </summary>
    private int GetPanelIndex(string screenName, string panelName)
    {
        if (m_screenList.ContainsKey(screenName))
        {
            int panelCount = m_screenList[screenName].m_panelList.Length;
            for (int i = 0; i < panelCount; i++)
            {
                if (m_screenList[screenName].m_panelList[i].m_panelName == panelName)
                {
                    return i;
                }
            }
        }
        return -1;
    }

    /// <summary>
    /// Handles one requested transition in a fixed priority: going to the parent beats hiding,
    /// hiding beats toggling, toggling beats showing, so at most one of the four runs. The hide
    /// branch passes no toggle flag.
    /// </summary>
    public void SwitchingScreen(bool isForward, bool isGoingToParent, bool isHide, bool isToggle,
                                string screenName, string panelName, bool isAdditional,
                                bool isHideParent, bool isQueued, bool isAllQueued)
    {
        if (isGoingToParent)
        {
            ShowParentScreen();
        }
        else if (isHide)
        {
            HideScreen(screenName, panelName, isQueued, isAllQueued);
        }
        else if (isToggle)
        {
            TogglePanel(screenName, panelName, isAdditional, isHideParent, isQueued, isAllQueued);
        }
        else
        {
            ShowScreen(screenName, panelName, isAdditional, isHideParent, isQueued, isAllQueued);

            // check show fail
            if (Application.loadedLevelName == "Lobby_Stage")
            {
                // In the Lobby_Stage scene a show counts as failed when m_lastScreenName does not
                // name a registered screen afterwards, for example when ShowScreenInst queued
                // nothing and cleared it or the prefab could not be created; the Lobby scene is
                // then loaded.
                if (GetScreenInst(m_lastScreenName) == null)
                {
                    App.Instance.LoadLevel(SCENE_STATE.Lobby);
                }
            }
        }
    }

    /// <summary>
    /// Sets only the m_isShown flag of every panel on every main screen; nothing moves, activates
    /// or calls back. The outer loop just requires at least one main screen; with several, the same
    /// assignments repeat once per main screen.
    /// </summary>
    public void SetMainScreenInst(bool show)
    {
        foreach (var getScreen in m_screenList)
        {
            if (getScreen.Value.m_isMainScreen)
            {
                foreach (string screenName in m_screenList.Keys.ToList())
                {
                    if (m_screenList[screenName].m_isMainScreen)
                    {
                        sgs_Screen currentScreen = m_screenList[screenName];
                        int panelCount = currentScreen.m_panelList.Length;
                        for (int i = 0; i < panelCount; i++)
                        {

                            sgs_Panel currentPanel = currentScreen.m_panelList[i];
                            currentPanel.m_isShown = show;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Acts on the first main screen in dictionary order and does nothing when there is none. Every
    /// screen is animated out and non-main stack records dropped, then the main screen is shown
    /// non-additively with an empty panel name, which ShowScreenInst records as "all".
    /// </summary>
    public void ShowMainScreenInst()
    {
        foreach (var getScreen in m_screenList)
        {
            if (getScreen.Value.m_isMainScreen)
            {
                Instance.HideAllScreensInst(false, false);
                ShowScreenInst(getScreen.Value.m_screenName, string.Empty, false, false, false, false, false);
                break;
            }
        }
    }

    /// <summary>
    /// Returns true when the screen is registered or was just created, even if nothing got queued
    /// because every panel was already shown; false when the target panel is already shown, the
    /// name repeats m_lastScreenName, or the screen cannot be found or created.
    /// </summary>
    public bool ShowScreenInst(string screenName, string panelName,
                               bool isAdditional, bool isHideParent,
                               bool isQueued, bool isAllQueued, bool isToggle)
    {
        // With "all" this checks the panel named after the screen; an empty name only blocks if
        // some panel has an empty name.
        if (IsShowedPanelInst(screenName, panelName))
        {
            return false;
        }

        // Repeating the last shown screen is refused even for another of its panels;
        // HideScreenInst clears the name so the screen can be shown again.
        if (m_lastScreenName == screenName)
        {
            return false;
        }

        // Raises the input block and sets the app's escape-key block flag; MovePanels lifts the
        // input block when its list drains, and the branch below lifts it at once when nothing is
        // queued.
        PopupManager.Instance.InstInputBlockPopup(true, true);
        App.Instance.m_isScreenChangeBlockedEscapeKey = true;

        m_lastScreenName = screenName;

        // An unregistered name is instantiated from its prefab; CreateScreen rebuilds
        // m_screenList, so the ContainsKey check further down sees the new screen.
        if (!FindScreen(screenName))
        {
            m_creatingScreen = CreateScreen(screenName);
        }

        // A non-additional show first animates every screen out and drops non-main stack records;
        // showing the main screen itself skips this step.
        if (!isAdditional && screenName != GetMainScreenName())
        {
            HideAllScreensInst(false, false, false);
        }

        if (isAdditional && isHideParent)
        {
            // Hides the current top record's panels to make room, passing isStackRemove false so
            // the record stays on the stack and ShowParentScreenInst can bring it back. The stack
            // must hold at least one record here.
            SaveScreen savedScreen = m_stackScreenList[m_stackScreenList.Count - 1];
            if (savedScreen != null)
            {
                HideScreenInst(savedScreen.m_screenName, savedScreen.m_panelName,
                               savedScreen.m_isQueued, savedScreen.m_isAllQueued, savedScreen.m_isToggle, false);
            }
        }

        // Plays the switch sound for every show that got this far, including ones that end up
        // queuing nothing.
        SoundManager.PlayCappedSFX(SoundManager.Load("Fast zing"), "ui", float.MaxValue, float.MaxValue, default(Vector3));

        bool isValidScreen = false;
        bool isMainScreen = false;
        bool isPanelQueued = false;
        if (m_screenList.ContainsKey(screenName))
        {
            isValidScreen = true;
            isMainScreen = m_screenList[screenName].m_isMainScreen;

            // The screen-level show callback fires immediately, before any panel has moved;
            // panel-level callbacks fire later in WaitAddToMovePanels.
            if (m_screenList[screenName].m_isCallFunctions &&
                m_screenList[screenName].m_callOnShow != string.Empty &&
                m_screenList[screenName].m_callTarget != null)
            {
                m_screenList[screenName].m_callTarget.SendMessage(m_screenList[screenName].m_callOnShow, null, SendMessageOptions.DontRequireReceiver);
            }

            int panelCount = m_screenList[screenName].m_panelList.Length;
            for (int i = 0; i < panelCount; i++)
            {
                sgs_Panel currentPanel = m_screenList[screenName].m_panelList[i];

                // A panel is skipped only when it is shown, not moving and, for a toggle show,
                // already toggled on. So a hidden panel, a panel mid-move (to reverse it), or a
                // shown panel whose toggle state is off in a toggle show gets a move.
                if (!(currentPanel.m_isShown && !IsPanelMoving(screenName, i) && (!isToggle || (isToggle && currentPanel.m_isToggleState))))
                {
                    if (panelName == currentPanel.m_panelName || panelName == string.Empty || panelName == "all")
                    {
                        // Only panel 0 carries isQueued unless isAllQueued is set. In MovePanels a
                        // queued entry that is not at index 0 halts that frame's pass, so it and
                        // every entry behind it wait for those ahead to finish.
                        if (i == 0 || isAllQueued)
                        {
                            AddToMovePanels(new sgs_MovingScreens(screenName, i, true, currentPanel.m_duration, isQueued, isToggle));
                        }
                        else
                        {
                            AddToMovePanels(new sgs_MovingScreens(screenName, i, true, currentPanel.m_duration, false, isToggle));
                        }
                        isPanelQueued = true;
                    }
                }
            }
        }
        if (!isPanelQueued)
        {
            // Nothing was queued for this show, so MovePanels will not lift the input block here.
            PopupManager.Instance.DestroyInputBlockPopup(true);
            // Clearing the name lets the same screen be requested again and makes SwitchingScreen
            // treat this show as failed.
            m_lastScreenName = string.Empty;
        }
        if (isValidScreen)
        {
            // A main screen shown with an empty panel name is recorded as "all", the same panel
            // name AddMainSaveScreen uses, so the duplicate check below can find it.
            if (isMainScreen && (panelName == string.Empty))
            {
                panelName = "all";
            }

            // Removes the first record with the same screen and panel so the new one lands on top
            // instead of appearing twice.
            int stack = m_stackScreenList.Count;
            for (int i = 0; i < stack; i++)
            {
                if (m_stackScreenList[i].m_screenName == screenName &&
                    m_stackScreenList[i].m_panelName == panelName)
                {
                    m_stackScreenList.RemoveAt(i);
                    break;
                }
            }

            // The record keeps every flag of this request, so HideLastScreenInst and
            // ShowParentScreenInst can replay its hide or show with the same queuing and toggle
            // settings.
            SaveScreen createdSaveScreen = new SaveScreen(screenName, panelName, isAdditional, isHideParent,
                                                          isQueued, isAllQueued, isToggle, isMainScreen);
            m_stackScreenList.Add(createdSaveScreen);

            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns null after logging when the prefab or its sgs_Screen component is missing;
    /// ShowScreenInst then finds no registry entry and returns false.
    /// </summary>
    private sgs_Screen CreateScreen(string screenName)
    {
        GameObject go = Util.InstPrefab(screenName, "ui/prefabs/Lobby/Screen/", false);
        if (go == null)
        {
            Debug.LogError("Not Found Screen Prefab : screenName : " + screenName);
            return null;
        }

        sgs_Screen screen = go.GetComponent<sgs_Screen>();
        if (screen == null)
        {
            Debug.LogError("Not Found sgs_Screen Component : screenName : " + screenName);
            return null;
        }

        // Strips Unity's clone suffix, then puts the screen under the main camera with an identity
        // local transform.
        go.name = go.name.Replace("(Clone)", string.Empty);
        go.transform.parent = Camera.main.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localRotation = Quaternion.identity;
        go.transform.localScale = Vector3.one;

        // Rebuilds the whole registry so the new screen can be looked up; this also drops any
        // non-main screen that is inactive at this moment.
        FindScreens();

        int panelCount = screen.m_panelList.Length;

        // Marks every panel hidden so the show loop in ShowScreenInst queues all of them, whatever
        // flags the prefab was saved with.
        for (int i = 0; i < panelCount; i++)
        {
            sgs_Panel currentPanel = screen.m_panelList[i];
            currentPanel.m_isShown = false;
        }

        return screen;
    }

    /// <summary>
    /// Main screens are kept. Others are destroyed immediately and unregistered, then the asset
    /// manager is asked to drop its assets and unload all bundles; MovePanels calls this after a
    /// hide marked for removal has finished.
    /// </summary>
    private void DeleteScreen(string screenName)
    {
        if (m_screenList.ContainsKey(screenName))
        {
            if (!m_screenList[screenName].m_isMainScreen)
            {
                DestroyImmediate(m_screenList[screenName].gameObject);
                m_screenList.Remove(screenName);

                AssetManager.Instance.RemoveAssetAll(false);
                AssetManager.Instance.UnloadAssetBundleAll(false);
            }
        }
    }

    /// <summary>
    /// First main screen in dictionary enumeration order, or null when none is registered.
    /// </summary>
    private string GetMainScreenName()
    {
        foreach (var getScreen in m_screenList)
        {
            if (getScreen.Value.m_isMainScreen)
            {
                return getScreen.Value.m_screenName;
            }
        }
        return null;
    }

    /// <summary>
    /// Pushes a main-screen record for all panels without checking for an existing one; does
    /// nothing when no main screen is registered.
    /// </summary>
    public void AddMainSaveScreen()
    {
        string mainScreenName = GetMainScreenName();
        if (mainScreenName != null)
        {
            SaveScreen createdSaveScreen = new SaveScreen(mainScreenName, "all", true, false, false, false, false, true);
            m_stackScreenList.Add(createdSaveScreen);
        }
    }

    /// <summary>
    /// Requires a registered screen Lobby with a panel Lobby; otherwise GetPanel returns null and
    /// reading its gameObject throws.
    /// </summary>
    public bool IsActivedLobbyMainScreen()
    {
        return GetPanel("Lobby", "Lobby").gameObject.activeInHierarchy;
    }

    /// <summary>
    /// Appends as is, with no duplicate check, unlike ShowScreenInst.
    /// </summary>
    public void AddSaveScreen(SaveScreen sscreen)
    {
        m_stackScreenList.Add(sscreen);
    }

    /// <summary>
    /// Removes records from the top down to index 1, so the bottom record stays; null records are
    /// stepped over and left in place. With four records, indices 3, 2 and 1 go and index 0
    /// remains. Also clears m_lastScreenName so any screen can be shown again.
    /// </summary>
    public void ClearSaveScreen()
    {
        for (int i = m_stackScreenList.Count - 1; i > 0; i--)
        {
            if (m_stackScreenList[i] != null)
            {
                m_stackScreenList.RemoveAt(i);
            }
        }
        m_lastScreenName = string.Empty;
    }

    /// <summary>
    /// Does nothing unless a targeted panel already has m_isShown set: with an empty panel name any
    /// panel of the screen counts, with "all" the panel named after the screen, otherwise the named
    /// panel. A panel still moving in does not count yet, since its flag changes when the show
    /// completes.
    /// </summary>
    public void HideScreenInst(string screenName, string panelName,
                               bool isQueued, bool isAllQueued, bool isToggle, bool isStackRemove = true)
    {
        bool isShowed = panelName == string.Empty
            ? (GetScreenInst(screenName) != null && GetScreenInst(screenName).m_panelList.Any(p => p.m_isShown))
            : IsShowedPanelInst(screenName, panelName);
        if (!isShowed)
        {
            return;
        }

        // The input block stays up until MovePanels drains its list.
        PopupManager.Instance.InstInputBlockPopup(true, true);

        // Clears the last-shown guard so ShowScreenInst accepts this screen again.
        if (m_lastScreenName == screenName)
        {
            m_lastScreenName = string.Empty;
        }

        if (m_screenList.ContainsKey(screenName))
        {
            // The screen-level hide callback fires before any panel starts moving.
            if (m_screenList[screenName].m_isCallFunctions &&
                m_screenList[screenName].m_callOnHide != string.Empty &&
                m_screenList[screenName].m_callTarget != null)
            {
                m_screenList[screenName].m_callTarget.SendMessage(m_screenList[screenName].m_callOnHide,
                                                                  null, SendMessageOptions.DontRequireReceiver);
            }

            int panelCount = m_screenList[screenName].m_panelList.Length;
            // Walks panels from last to first, so hide moves are handed over in reverse index
            // order; panel 0 comes last and, with isQueued alone, is the only queued one.
            for (int i = panelCount - 1; i >= 0; i--)
            {
                sgs_Panel currentPanel = m_screenList[screenName].m_panelList[i];

                // Shown panels and panels mid-move (to reverse them) both get a hide move;
                // isStackRemove is passed on with each move.
                if (currentPanel.m_isShown || IsPanelMoving(screenName, i))
                {
                    if (panelName == currentPanel.m_panelName || panelName == string.Empty || panelName == "all")
                    {
                        if (i == 0 || isAllQueued)
                        {
                            AddToMovePanels(new sgs_MovingScreens(screenName, i, false, currentPanel.m_duration, isQueued, isToggle, isStackRemove));
                        }
                        else
                        {
                            AddToMovePanels(new sgs_MovingScreens(screenName, i, false, currentPanel.m_duration, false, isToggle, isStackRemove));
                        }
                    }
                }
            }
        }

        // The bottom record is never popped, and nothing is popped when isStackRemove is false.
        // The lookup needs the exact panel name the record was pushed with, so a show recorded as
        // "all" is only popped by a hide that also passes "all".
        if (isStackRemove && (m_stackScreenList.Count > 1))
        {
            int index = m_stackScreenList.FindIndex(s => (s.m_screenName == screenName && s.m_panelName == panelName));
            if (index < 0)
            {
                Debug.Log("지우려는 스크린이 없습니다 : ScreenName : " + screenName + " / PanelName : " + panelName);
                return;
            }

            // A record below the top is still removed, only with a warning; main-screen records
            // stay in any case.
            if (index != (m_stackScreenList.Count - 1))
            {
                Debug.LogWarning("지우려는 스크린이 SaveScreenStack의 맨 마지막 스크린이 아닙니다.");
            }
            SaveScreen savedScreen = m_stackScreenList[index];
            if (!savedScreen.m_isMainScreen)
            {
                m_stackScreenList.Remove(savedScreen);
            }
        }
    }

    /// <summary>
    /// Replays the top record's hide with its saved flags, which also pops it unless it is a
    /// main-screen record; with one record or none nothing happens, so the bottom screen cannot be
    /// hidden this way.
    /// </summary>
    public void HideLastScreenInst()
    {
        int stack = m_stackScreenList.Count;
        if (stack > 1)
        {
            SaveScreen savedScreen = m_stackScreenList[stack - 1];
            if (savedScreen != null)
            {
                HideScreenInst(savedScreen.m_screenName, savedScreen.m_panelName,
                               savedScreen.m_isQueued, savedScreen.m_isAllQueued, savedScreen.m_isToggle);
            }
        }
    }

    /// <summary>
    /// Returns false when the top or parent record is null or the parent's screen is no longer
    /// registered, true otherwise, including when the stack holds a single record and nothing is
    /// done.
    /// </summary>
    public bool ShowParentScreenInst()
    {
        int stack = m_stackScreenList.Count;

        if (stack > 1)
        {
            SaveScreen sSavedScreen = m_stackScreenList[stack - 1];
            if (sSavedScreen == null)
            {
                Debug.LogError("현재 스크린이 null입니다.");
                return false;
            }

            // Hiding the top record also pops it unless it belongs to a main screen, so the parent
            // is the record that was just below the old top.
            HideScreenInst(sSavedScreen.m_screenName, sSavedScreen.m_panelName,
                   sSavedScreen.m_isQueued, sSavedScreen.m_isAllQueued, sSavedScreen.m_isToggle);

            // stack - 2 names the record below the old top whether or not the pop happened; the
            // clamp keeps the index in range if the list shrank further. Example: [Main, Shop]
            // becomes [Main] after the hide, and index 0 picks Main.
            int saveIndex = stack - 2;
            if (saveIndex >= m_stackScreenList.Count)
            {
                saveIndex = m_stackScreenList.Count - 1;
            }
            SaveScreen sParentScreen = m_stackScreenList[saveIndex];
            if (sParentScreen == null)
            {
                Debug.LogError("부모 스크린이 null입니다.");
                return false;
            }

            // The parent is shown again only if it was hidden when the top appeared: the top was
            // non-additional, which hid everything, or additional with isHideParent. An additional
            // top without isHideParent left the parent visible.
            if (!sSavedScreen.m_isAdditional || (sSavedScreen.m_isAdditional && sSavedScreen.m_isHideParent))
            {
                ShowScreenInst(sParentScreen.m_screenName, sParentScreen.m_panelName, sParentScreen.m_isAdditional, sParentScreen.m_isHideParent,
                           sParentScreen.m_isQueued, sParentScreen.m_isAllQueued, sParentScreen.m_isToggle);
            }

            // 이전 씬이 존재하지 않는다면, Back키 방지를 위해 Lobby Panel을 그대로 유지시킨다.
            if (GetScreenInst(sParentScreen.m_screenName) == null)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// isInstant snaps panels to their off-screen pose with no callbacks; otherwise every panel
    /// gets a hide move, each one carrying isQueued. isSaveHide extends this to panels that are
    /// neither shown nor moving. Stack trimming happens at once, before any move finishes.
    /// </summary>
    public void HideAllScreensInst(bool isInstant, bool isQueued, bool isSaveHide = false, bool isClearStackList = true)
    {
        foreach (string screenName in m_screenList.Keys.ToList())
        {
            sgs_Screen currentScreen = m_screenList[screenName];

            int panelCount = currentScreen.m_panelList.Length;
            for (int i = 0; i < panelCount; i++)
            {
                sgs_Panel currentPanel = currentScreen.m_panelList[i];

                // The test reduces to: shown, or isSaveHide, or moving.
                if (currentPanel.m_isShown || ((currentPanel.m_isShown || isSaveHide) || IsPanelMoving(currentScreen.m_screenName, i)))
                {
                    if (isInstant)
                    {
                        // The instant path sets pose, active state, alpha and m_isShown directly,
                        // without a move or any callback.
                        currentPanel.Panel.cachedTransform.localPosition = currentPanel.m_positionOffScreen;
                        currentPanel.Panel.cachedTransform.localRotation = currentPanel.m_rotationOffScreen;
                        currentPanel.Panel.cachedTransform.localScale = currentPanel.m_scaleOffScreen;

                        currentPanel.Panel.cachedGameObject.SetActive(false);
                        currentPanel.Panel.alpha = currentPanel.m_alphaOffScreen;

                        currentPanel.m_isShown = false;
                    }
                    else
                    {
                        // Each hide move carries isClearStackList as its last argument.
                        bool isSaveStackRemove = isClearStackList ? true : false;
                        // alphaoff에서, 검은 화면만 남는 경우 있음.. 한순간 setActive(false) 됨.. 일단 저 옵션이랑 같이 넣어놓음.
                        AddToMovePanels(new sgs_MovingScreens(currentScreen.m_screenName, i, false, currentPanel.m_duration, isQueued, false, isSaveStackRemove));
                    }
                }
            }
        }

        if (isClearStackList)
        {
            // Main-screen records survive, so the main screen stays at the root of the history.
            m_stackScreenList.RemoveAll(s => s.m_isMainScreen == false);
        }
    }

    /// <summary>
    /// Runs only after DeactiveAllScreensInst. Every matching panel is flagged shown, given full
    /// alpha through its UIPanel and activated at once, with no move, pose reset or callback. The
    /// flag is shared, so a deactivate that skipped main screens followed by an activate that
    /// includes them also turns main-screen panels on.
    /// </summary>
    public void ActiveAllScreensInst(bool isMainScreenInclude = false)
    {
        if (!m_isAllDeactive)
        {
            return;
        }
        m_isAllDeactive = false;

        foreach (string screenName in m_screenList.Keys.ToList())
        {
            sgs_Screen currentScreen = m_screenList[screenName];

            if (isMainScreenInclude || (!currentScreen.m_isMainScreen))
            {
                int panelCount = currentScreen.m_panelList.Length;
                for (int i = 0; i < panelCount; i++)
                {
                    currentScreen.m_panelList[i].m_isShown = true;
                    UIPanel p = currentScreen.m_panelList[i].GetComponent<UIPanel>();
                    if (p != null)
                    {
                        p.alpha = 1f;
                    }
                    currentScreen.m_panelList[i].gameObject.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Flags every matching panel hidden and deactivates it at once, with no move, callback or
    /// stack change; only the first call counts until ActiveAllScreensInst resets the flag.
    /// </summary>
    public void DeactiveAllScreensInst(bool isMainScreenInclude = false)
    {
        if (m_isAllDeactive)
        {
            return;
        }
        m_isAllDeactive = true;

        foreach (string screenName in m_screenList.Keys.ToList())
        {
            sgs_Screen currentScreen = m_screenList[screenName];

            if (isMainScreenInclude || (!currentScreen.m_isMainScreen))
            {
                int panelCount = currentScreen.m_panelList.Length;
                for (int i = 0; i < panelCount; i++)
                {
                    currentScreen.m_panelList[i].m_isShown = false;
                    currentScreen.m_panelList[i].gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Picks show or hide from the panel's flags. Within the move system m_isShown and
    /// m_isToggleState change when a move completes or is reversed, so during a move they still
    /// describe the start: a shown, moving panel is being hidden and gets a show to reverse it, a
    /// hidden, moving one gets a hide. Panels with an extra toggle state treat shown-and-toggled-on
    /// as on and pass the toggle flag.
    /// </summary>
    public void TogglePanelInst(string screenName, string panelName, bool isAdditional, bool isHideParent,
                                bool isQueued, bool isAllQueued)
    {
        // GetPanel accepts "all" for the panel named after the screen; an unknown panel only logs
        // an error.
        sgs_Panel panel = GetPanel(screenName, panelName);

        if (panel == null)
        {
            Debug.LogError("Could not find Panel '" + panelName + "' on Screen '" + screenName + "'");
            return;
        }

        if (!panel.m_isExtraToggleState)
        {
            if (panel.m_isShown)
            {
                if (IsPanelMoving(screenName, panelName))
                {
                    ShowScreen(screenName, panelName, isAdditional, isHideParent, isQueued, isAllQueued);
                }
                else
                {
                    HideScreen(screenName, panelName, isQueued, isAllQueued);
                }
            }
            else
            {
                if (IsPanelMoving(screenName, panelName))
                {
                    HideScreen(screenName, panelName, isQueued, isAllQueued);
                }
                else
                {
                    ShowScreen(screenName, panelName, isAdditional, isHideParent, isQueued, isAllQueued);
                }
            }
        }
        else
        {
            if (panel.m_isShown && panel.m_isToggleState)
            {
                if (IsPanelMoving(screenName, panelName))
                {
                    ShowScreen(screenName, panelName, isAdditional, isHideParent, isQueued, isAllQueued, true);
                }
                else
                {
                    HideScreen(screenName, panelName, isQueued, isAllQueued, true);
                }
            }
            else
            {
                if (IsPanelMoving(screenName, panelName))
                {
                    HideScreen(screenName, panelName, isQueued, isAllQueued, true);
                }
                else
                {
                    ShowScreen(screenName, panelName, isAdditional, isHideParent, isQueued, isAllQueued, true);
                }
            }
        }
    }

    /// <summary>
    /// Each move gets its own coroutine, so it joins m_movingScreenList only after
    /// WaitAddToMovePanels has waited. Show moves wait one end-of-frame longer than hide moves, so
    /// a hide and a show requested in the same frame join hide first; IsPanelMoving does not report
    /// a move during this wait.
    /// </summary>
    private void AddToMovePanels(sgs_MovingScreens movingScreen)
    {
        StartCoroutine(WaitAddToMovePanels(movingScreen));
    }

    /// <summary>
    /// Activates a panel before its show, fires the panel's on-show or on-hide callback, then
    /// appends the move. When a move already exists for the same panel, an identical request (same
    /// direction and toggle mode) is dropped, and an opposite one replaces it, resuming from the
    /// point the old move had reached.
    /// </summary>
    private IEnumerator WaitAddToMovePanels(sgs_MovingScreens movingScreen)
    {
        sgs_Panel movingTargetPanel = m_screenList[movingScreen.m_screenName].m_panelList[movingScreen.m_panelIndex];
        if (movingScreen.m_isShow)
        {
            // Waiting to the end of the frame after activating means the show callback below runs
            // on a panel that has already been active for a frame.
            movingTargetPanel.Panel.cachedGameObject.SetActive(true);
            yield return new WaitForEndOfFrame();
        }

        if (movingScreen.m_isShow)
        {
            if (movingTargetPanel.m_isCallFunctions &&
                movingTargetPanel.m_callOnShow != string.Empty &&
                movingTargetPanel.m_callTarget != null)
            {
                m_creatingScreen = null;

                movingTargetPanel.m_callTarget.SendMessage(movingTargetPanel.m_callOnShow, null, SendMessageOptions.DontRequireReceiver);

                // With m_isNoShowMainScreen a main-screen panel is hidden again right after its
                // show callback; its move is still appended below and ends with m_isShown false.
                if (m_isNoShowMainScreen && m_screenList[movingScreen.m_screenName].m_isMainScreen)
                {
                    movingTargetPanel.m_isShown = false;
                    movingTargetPanel.gameObject.SetActive(false);
                }
            }
        }
        else
        {
            if (movingTargetPanel.m_isCallFunctions &&
                movingTargetPanel.m_callOnHide != string.Empty &&
                movingTargetPanel.m_callTarget != null)
            {
                movingTargetPanel.m_callTarget.SendMessage(movingTargetPanel.m_callOnHide, null, SendMessageOptions.DontRequireReceiver);
            }
        }

        // A second end-of-frame wait before the moving list is touched.
        yield return new WaitForEndOfFrame();

        // removal 
        sgs_MovingScreens toRemove = null;

        int length = m_movingScreenList.Count;
        for (int i = 0; i < length; i++)
        {
            sgs_MovingScreens curMoving = m_movingScreenList[i];
            if (curMoving.m_screenName == movingScreen.m_screenName && curMoving.m_panelIndex == movingScreen.m_panelIndex)
            {
                // Same screen, panel, direction and toggle mode: the request duplicates a move
                // already in the list and is dropped without being added.
                if (curMoving.m_isShow == movingScreen.m_isShow && curMoving.m_isToggle == movingScreen.m_isToggle)
                {
                    yield break;
                }

                // Reversal: CalculateCurrentDuration gives how far the panel sits from its off
                // pose toward its on pose, as a fraction. A hide counts from the on pose, hence 1
                // minus that fraction, and the result is scaled to seconds. Example: duration 0.5,
                // panel 75% of the way in when a hide arrives: 1 - 0.75 = 0.25, times 0.5 gives
                // 0.125 s, which with a linear m_moveCurve resumes at the same spot.
                movingScreen.m_currentDuration = CalculateCurrentDuration(movingScreen);
                // 현재 화면이 움직이고 있을때만
                if (movingScreen.m_currentDuration != 0.0f)
                {
                    if (!movingScreen.m_isShow)
                    {
                        movingScreen.m_currentDuration = 1.0f - movingScreen.m_currentDuration;
                    }
                    movingScreen.m_currentDuration *= movingScreen.m_duration;
                }
                else
                {
                    // With no measurable offset the new move takes the time left on the old one:
                    // an old move 0.2 s into a 0.5 s panel gives the new move 0.3 s.
                    movingScreen.m_currentDuration = movingTargetPanel.m_duration - curMoving.m_currentDuration;
                }

                // 이 현재 화면을 다른 화면으로 바뀐다고 바로 끝냄.
                if (m_screenList.ContainsKey(curMoving.m_screenName))
                {
                    sgs_Panel movingPanel = m_screenList[curMoving.m_screenName].m_panelList[curMoving.m_panelIndex];

                    // Flips the panel's flag as if the old move had completed; these flags feed
                    // MovePanels' pose selection and TogglePanelInst's next choice.
                    if (movingScreen.m_isToggle)
                    {
                        movingPanel.m_isToggleState = !movingPanel.m_isToggleState;
                    }
                    else
                    {
                        movingPanel.m_isShown = !movingPanel.m_isShown;
                    }
                }
                toRemove = curMoving;
            }
        }
        // The new move is added before the old one is removed, so the list does not pass through
        // empty here: a MovePanels already running keeps going, and the Count == 1 check starts a
        // new one only when nothing was moving.
        m_movingScreenList.Add(movingScreen);
        if (m_movingScreenList.Count == 1)
        {
            StartCoroutine_Auto(MovePanels());
        }

        if (toRemove != null) m_movingScreenList.Remove(toRemove);
    }

    /// <summary>
    /// Exact match on screen and panel name, so "all" and an empty name are different records.
    /// </summary>
    public bool IsExistStackListInst(string screenName, string panelName)
    {
        return m_stackScreenList.Exists(s => (s.m_screenName == screenName && s.m_panelName == panelName));
    }

    /// <summary>
    /// False for an unknown screen or panel. Only the flag is read, and it is set when a show
    /// completes, so a panel still moving in reports false.
    /// </summary>
    public bool IsShowedPanelInst(string screenName, string panelName)
    {
        sgs_Panel panel = GetPanel(screenName, panelName);
        if (panel == null)
        {
            return false;
        }

        return panel.m_isShown;
    }

    /// <summary>
    /// Resolves the name to an index with no "all" alias; an unknown name gives -1, which matches
    /// no move.
    /// </summary>
    public bool IsPanelMoving(string screenName, string panelName)
    {
        int index = GetPanelIndex(screenName, panelName);
        return IsPanelMoving(screenName, index);
    }

    /// <summary>
    /// True when m_movingScreenList holds an entry for this screen and index, whichever direction
    /// it moves.
    /// </summary>
    public bool IsPanelMoving(string screenName, int panelIndex)
    {
        for (int i = 0; i < m_movingScreenList.Count; i++)
        {
            if (m_movingScreenList[i].m_screenName == screenName &&
               m_movingScreenList[i].m_panelIndex == panelIndex)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// True while any move is in m_movingScreenList; moves still waiting in WaitAddToMovePanels are
    /// not counted.
    /// </summary>
    public bool IsPanelMoving()
    {
        if (m_movingScreenList.Count > 0)
            return true;
        else
            return false;
    }

    /// <summary>
    /// Drives every move once per frame until m_movingScreenList is empty. Each entry's elapsed
    /// time over its duration goes through the panel's m_moveCurve to interpolate position,
    /// rotation, scale and alpha between its off and on poses; on completion the pose is set
    /// exactly, flags updated, the after-show or after-hide callback fired and the entry removed.
    /// Screens whose hides finished are collected, and once the list drains those marked for
    /// removal are deleted and the input block lifted.
    /// </summary>
    private IEnumerator MovePanels()
    {
        // Screen name and removal flag of each finished hide; a pair compares by both fields, so
        // one screen can appear once with true and once with false, and any true entry gets it
        // deleted.
        List<KeyValuePair<string, bool>> removedScreenName = new List<KeyValuePair<string, bool>>();

        while (m_movingScreenList.Count > 0)
        {
            sgs_Panel sgsPanel = null;
            int length = m_movingScreenList.Count;
            // length is re-read after each removal so the loop bound follows the shrinking list.
            for (int i = 0; i < length; i++)
            {
                sgs_MovingScreens curMoving = m_movingScreenList[i];

                // A queued entry not at index 0 ends this frame's pass, so it and every entry
                // behind it wait. Example: with [A, B(queued), C] only A advances; B and C start
                // once A is removed and B reaches index 0.
                if (curMoving.m_isQueued && i != 0)
                {
                    break;
                }

                // Entries for an unregistered screen or an out-of-range panel index are skipped
                // this frame without being advanced.
                if (!m_screenList.ContainsKey(curMoving.m_screenName))
                {
                    continue;
                }

                if (m_screenList[curMoving.m_screenName].m_panelList.Length <= curMoving.m_panelIndex)
                {
                    continue;
                }
                sgsPanel = m_screenList[curMoving.m_screenName].m_panelList[curMoving.m_panelIndex];

                float alphaOff = 0.0f;
                Vector3 posOffScreen;
                Quaternion rotOffScreen;
                Vector3 scaleOffScreen;

                // Off pose: the toggle-off pose for a toggle move on a panel with an extra toggle
                // state, the off-screen pose otherwise.
                if (sgsPanel.m_isExtraToggleState && curMoving.m_isToggle)
                {
                    posOffScreen = sgsPanel.m_positionToggleOff;
                    rotOffScreen = sgsPanel.m_rotationToggleOff;
                    scaleOffScreen = sgsPanel.m_scaleToggleOff;
                    alphaOff = sgsPanel.m_alphaToggleOff;
                }
                else
                {
                    posOffScreen = sgsPanel.m_positionOffScreen;
                    rotOffScreen = sgsPanel.m_rotationOffScreen;
                    scaleOffScreen = sgsPanel.m_scaleOffScreen;
                    alphaOff = sgsPanel.m_alphaOffScreen;
                }

                Vector3 posOnScreen;
                Quaternion rotOnScreen;
                Vector3 scaleOnScreen;
                float alphaOn;
                // On pose: for a panel with an extra toggle state whose toggle is off, a show of a
                // hidden panel or a hide of a shown one uses the toggle-off pose as its visible
                // end, so it moves between off-screen and toggle-off instead of the full on-screen
                // pose.
                if (sgsPanel.m_isExtraToggleState)
                {
                    if ((!sgsPanel.m_isToggleState && curMoving.m_isShow && !sgsPanel.m_isShown)
                        || (!sgsPanel.m_isToggleState && !curMoving.m_isShow && sgsPanel.m_isShown))
                    {
                        posOnScreen = sgsPanel.m_positionToggleOff;
                        rotOnScreen = sgsPanel.m_rotationToggleOff;
                        scaleOnScreen = sgsPanel.m_scaleToggleOff;
                        alphaOn = sgsPanel.m_alphaToggleOff;
                    }
                    else
                    {
                        posOnScreen = sgsPanel.m_positionOnScreen;
                        rotOnScreen = sgsPanel.m_rotationOnScreen;
                        scaleOnScreen = sgsPanel.m_scaleOnScreen;
                        alphaOn = sgsPanel.m_alphaOnScreen;
                    }
                }
                else
                {
                    posOnScreen = sgsPanel.m_positionOnScreen;
                    rotOnScreen = sgsPanel.m_rotationOnScreen;
                    scaleOnScreen = sgsPanel.m_scaleOnScreen;
                    alphaOn = sgsPanel.m_alphaOnScreen;
                }

                // A show interpolates from off to on; inside this branch elapsed is below
                // duration, so the fraction handed to the curve stays below 1.
                if (curMoving.m_isShow)
                {
                    if (curMoving.m_currentDuration < curMoving.m_duration)
                    {
                        sgsPanel.Panel.cachedTransform.localPosition =
                            Vector3.Lerp(posOffScreen, posOnScreen,
                            sgsPanel.m_moveCurve.Evaluate(curMoving.m_currentDuration / curMoving.m_duration));

                        sgsPanel.Panel.cachedTransform.localRotation =
                            Quaternion.Lerp(rotOffScreen, rotOnScreen,
                            sgsPanel.m_moveCurve.Evaluate(curMoving.m_currentDuration / curMoving.m_duration));

                        sgsPanel.Panel.cachedTransform.localScale =
                            Vector3.Lerp(scaleOffScreen, scaleOnScreen,
                            sgsPanel.m_moveCurve.Evaluate(curMoving.m_currentDuration / curMoving.m_duration));

                        sgsPanel.Panel.alpha =
                            Mathf.Lerp(alphaOff, alphaOn,
                            sgsPanel.m_moveCurve.Evaluate(curMoving.m_currentDuration / curMoving.m_duration));
                    }
                    else
                    {
                        // Completed show: the interpolation only ran with elapsed below duration,
                        // so the exact on pose is set here, then the toggle flag for a toggle move
                        // or m_isShown otherwise (kept false for main-screen panels under
                        // m_isNoShowMainScreen).
                        sgsPanel.Panel.cachedTransform.localPosition = posOnScreen;
                        sgsPanel.Panel.cachedTransform.localRotation = rotOnScreen;
                        sgsPanel.Panel.cachedTransform.localScale = scaleOnScreen;
                        sgsPanel.Panel.alpha = alphaOn;

                        if (curMoving.m_isToggle)
                        {
                            sgsPanel.m_isToggleState = true;
                        }
                        else
                        {
                            if (m_isNoShowMainScreen && m_screenList[curMoving.m_screenName].m_isMainScreen)
                            {
                                sgsPanel.m_isShown = false;
                            }
                            else
                            {
                                sgsPanel.m_isShown = true;
                            }
                        }

                        sgs_Panel movingPanel = m_screenList[curMoving.m_screenName].m_panelList[curMoving.m_panelIndex];
                        if (movingPanel.m_isCallFunctions &&
                           movingPanel.m_callAfterShow != string.Empty &&
                           movingPanel.m_callTarget != null)
                        {
                            movingPanel.m_callTarget.SendMessage(movingPanel.m_callAfterShow, null, SendMessageOptions.DontRequireReceiver);
                        }

                        // After a removal at i > 0 the decrement plus the loop's increment revisit
                        // index i, which now holds the next entry; at i = 0 there is no decrement,
                        // so the entry moving into slot 0 waits until the next frame. continue
                        // skips the time step for the finished entry.
                        m_movingScreenList.RemoveAt(i);
                        if (i != 0)
                        {
                            i--;
                        }

                        length = m_movingScreenList.Count;
                        continue;
                    }
                }
                else
                {
                    // A hide interpolates from on to off with the same elapsed fraction.
                    if (curMoving.m_currentDuration < curMoving.m_duration)
                    {
                        sgsPanel.Panel.cachedTransform.localPosition =
                            Vector3.Lerp(posOnScreen, posOffScreen,
                            sgsPanel.m_moveCurve.Evaluate(curMoving.m_currentDuration / curMoving.m_duration));

                        sgsPanel.Panel.cachedTransform.localRotation =
                            Quaternion.Lerp(rotOnScreen, rotOffScreen,
                            sgsPanel.m_moveCurve.Evaluate(curMoving.m_currentDuration / curMoving.m_duration));

                        sgsPanel.Panel.cachedTransform.localScale =
                            Vector3.Lerp(scaleOnScreen, scaleOffScreen,
                            sgsPanel.m_moveCurve.Evaluate(curMoving.m_currentDuration / curMoving.m_duration));

                        sgsPanel.Panel.alpha =
                            Mathf.Lerp(alphaOn, alphaOff,
                            sgsPanel.m_moveCurve.Evaluate(curMoving.m_currentDuration / curMoving.m_duration));
                    }
                    else
                    {
                        // Completed hide: exact off pose, the matching flag cleared, then the
                        // after-hide callback.
                        sgsPanel.Panel.cachedTransform.localPosition = posOffScreen;
                        sgsPanel.Panel.cachedTransform.localRotation = rotOffScreen;
                        sgsPanel.Panel.cachedTransform.localScale = scaleOffScreen;
                        sgsPanel.Panel.alpha = alphaOff;

                        if (curMoving.m_isToggle)
                        {
                            sgsPanel.m_isToggleState = false;
                        }
                        else
                        {
                            sgsPanel.m_isShown = false;
                        }

                        sgs_Panel movingPanel = m_screenList[curMoving.m_screenName].m_panelList[curMoving.m_panelIndex];
                        if (movingPanel.m_isCallFunctions &&
                           movingPanel.m_callAfterHide != string.Empty &&
                           movingPanel.m_callTarget != null)
                        {
                            movingPanel.m_callTarget.SendMessage(movingPanel.m_callAfterHide, null, SendMessageOptions.DontRequireReceiver);
                        }
                        // Only a normal hide deactivates the panel; a toggle-off leaves it active
                        // in its toggle-off pose.
                        if (!curMoving.m_isToggle)
                        {
                            sgsPanel.Panel.cachedGameObject.SetActive(false);
                        }

                        KeyValuePair<string, bool> screenNameValue = new KeyValuePair<string, bool>(curMoving.m_screenName, curMoving.m_isRemoveScene);
                        if (!removedScreenName.Contains(screenNameValue))
                            removedScreenName.Add(screenNameValue);
                        m_movingScreenList.RemoveAt(i);
                        if (i != 0)
                        {
                            i--;
                        }

                        length = m_movingScreenList.Count;
                        continue;
                    }
                }

                // Time advances after the pose is applied, so each frame draws the pose for the
                // time reached before this frame's step.
                if (m_isUseFixedDeltaTime)
                {
                    curMoving.m_currentDuration += Time.fixedDeltaTime;
                }
                else
                {
                    curMoving.m_currentDuration += Time.deltaTime;
                }
            }

            yield return null;
        }

        // Reached only after the list has drained; moves added while it was non-empty keep this
        // coroutine going, so deletion and lifting the input block wait for all of them.
        yield return new WaitForEndOfFrame();

        for (int i = 0; i < removedScreenName.Count; i++)
        {
            // Only screens whose finished hide carried the removal flag are passed on, and
            // DeleteScreen still keeps main screens.
            if (removedScreenName[i].Value)
            {
                DeleteScreen(removedScreenName[i].Key);
            }
        }
        removedScreenName.Clear();

        PopupManager.Instance.DestroyInputBlockPopup(true);

        yield return null;
    }

    /// <summary>
    /// Measures, for the move being added, how far the panel sits from its off pose toward its on
    /// pose as a fraction. One channel is used: position if the two poses differ there, else
    /// rotation, else scale; alpha is ignored. Each axis of that channel gives |(current - off) /
    /// direction / (off - on)| and the largest wins. Returns 0 for an unregistered screen,
    /// identical poses or a panel exactly at its off pose.
    /// </summary>
    private float CalculateCurrentDuration(sgs_MovingScreens movingScreen)
    {
        float curDuration = 0.0f;
        float tempDuration = 0.0f;

        if (!m_screenList.ContainsKey(movingScreen.m_screenName))
        {
            return 0.0f;
        }
        sgs_Panel currentPanel = m_screenList[movingScreen.m_screenName].m_panelList[movingScreen.m_panelIndex];

        Vector3 offPos, onPos, offScale, onScale;
        Vector3 offRot;
        // Off pose chosen the same way as in MovePanels.
        if (currentPanel.m_isExtraToggleState && movingScreen.m_isToggle)
        {
            offPos = currentPanel.m_positionToggleOff;
            offRot = currentPanel.m_rotationToggleOff.eulerAngles;
            offScale = currentPanel.m_scaleToggleOff;
        }
        else
        {
            offPos = currentPanel.m_positionOffScreen;
            offRot = currentPanel.m_rotationOffScreen.eulerAngles;
            offScale = currentPanel.m_scaleOffScreen;
        }

        Vector3 onRot;
        if (currentPanel.m_isExtraToggleState)
        {
            // For a toggled-off panel, MovePanels uses the toggle-off pose as the visible end of a
            // show of a hidden panel or a hide of a shown one; here the hide case uses the full
            // on-screen pose instead when the move is a toggle or the panel is already moving.
            if ((!currentPanel.m_isToggleState && movingScreen.m_isShow && !currentPanel.m_isShown) ||
                (!currentPanel.m_isToggleState && !movingScreen.m_isShow && currentPanel.m_isShown))
            {
                if (((currentPanel.m_isExtraToggleState && movingScreen.m_isToggle) ||
                    IsPanelMoving(movingScreen.m_screenName, movingScreen.m_panelIndex)) &&
                    !(!currentPanel.m_isToggleState && movingScreen.m_isShow && !currentPanel.m_isShown))
                {
                    onPos = currentPanel.m_positionOnScreen;
                    onRot = currentPanel.m_rotationOnScreen.eulerAngles;
                    onScale = currentPanel.m_scaleOnScreen;
                }
                else
                {
                    onPos = currentPanel.m_positionToggleOff;
                    onRot = currentPanel.m_rotationToggleOff.eulerAngles;
                    onScale = currentPanel.m_scaleToggleOff;
                }
            }
            else
            {
                onPos = currentPanel.m_positionOnScreen;
                onRot = currentPanel.m_rotationOnScreen.eulerAngles;
                onScale = currentPanel.m_scaleOnScreen;
            }
        }
        else
        {
            onPos = currentPanel.m_positionOnScreen;
            onRot = currentPanel.m_rotationOnScreen.eulerAngles;
            onScale = currentPanel.m_scaleOnScreen;
        }

        // Rotations compare as Euler angles rounded to three decimals, so tiny differences left by
        // the quaternion-to-Euler conversion do not count as a rotation change.
        onRot = RoundVector(onRot);
        offRot = RoundVector(offRot);

        // Single-axis example: on x = 0, off x = 100, panel at x = 25. direction.x is 1, current
        // minus off is -75, and |-75 / 1 / 100| = 0.75, three quarters of the way in.
        if (onPos != offPos)
        {
            Vector3 direction = (offPos - onPos).normalized;
            Vector3 pos = currentPanel.Panel.cachedTransform.localPosition;
            pos -= offPos;
            if (direction.x != 0.0f && pos.x != 0.0f)
            {
                tempDuration = Mathf.Abs((pos.x / direction.x) / (offPos.x - onPos.x));
                if (tempDuration > curDuration)
                {
                    curDuration = tempDuration;
                }
            }
            if (direction.y != 0.0f && pos.y != 0.0f)
            {
                tempDuration = Mathf.Abs((pos.y / direction.y) / (offPos.y - onPos.y));
                if (tempDuration > curDuration)
                {
                    curDuration = tempDuration;
                }
            }
            if (direction.z != 0.0f && pos.z != 0.0f)
            {
                tempDuration = Mathf.Abs((pos.z / direction.z) / (offPos.z - onPos.z));
                if (tempDuration > curDuration)
                {
                    curDuration = tempDuration;
                }
            }
        }
        else if (onRot != offRot)
        {
            // Rotation is measured only when the positions match, in the same way, on Euler angles
            // read from the current local rotation.
            Vector3 direction = (offRot - onRot).normalized;
            Vector3 euler = currentPanel.Panel.cachedTransform.localRotation.eulerAngles;
            euler -= offRot;
            if (direction.x != 0.0f && euler.x != 0.0f)
            {
                tempDuration = Mathf.Abs((euler.x / direction.x) / (offRot.x - onRot.x));
                if (tempDuration > curDuration)
                {
                    curDuration = tempDuration;
                }
            }
            if (direction.y != 0.0f && euler.y != 0.0f)
            {
                tempDuration = Mathf.Abs((euler.y / direction.y) / (offRot.y - onRot.y));
                if (tempDuration > curDuration)
                {
                    curDuration = tempDuration;
                }
            }
            if (direction.z != 0.0f && euler.z != 0.0f)
            {
                tempDuration = Mathf.Abs((euler.z / direction.z) / (offRot.z - onRot.z));
                if (tempDuration > curDuration)
                {
                    curDuration = tempDuration;
                }
            }
        }
        else if (onScale != offScale)
        {
            // Scale is measured only when both position and rotation match.
            Vector3 direction = (offScale - onScale).normalized;
            Vector3 scale = currentPanel.Panel.cachedTransform.localScale;
            scale -= offScale;
            if (direction.x != 0.0f && scale.x != 0.0f)
            {
                tempDuration = Mathf.Abs((scale.x / direction.x) / (offScale.x - onScale.x));
                if (tempDuration > curDuration)
                {
                    curDuration = tempDuration;
                }
            }
            if (direction.y != 0.0f && scale.y != 0.0f)
            {
                tempDuration = Mathf.Abs((scale.y / direction.y) / (offScale.y - onScale.y));
                if (tempDuration > curDuration)
                {
                    curDuration = tempDuration;
                }
            }
            if (direction.z != 0.0f && scale.z != 0.0f)
            {
                tempDuration = Mathf.Abs((scale.z / direction.z) / (offScale.z - onScale.z));
                if (tempDuration > curDuration)
                {
                    curDuration = tempDuration;
                }
            }
        }
        return curDuration;
    }

    /// <summary>
    /// Rounds each component to three decimals: 89.99999 becomes 90.
    /// </summary>
    private Vector3 RoundVector(Vector3 vector)
    {
        vector.x = Mathf.Round(vector.x * 1000.0f) / 1000.0f;
        vector.y = Mathf.Round(vector.y * 1000.0f) / 1000.0f;
        vector.z = Mathf.Round(vector.z * 1000.0f) / 1000.0f;
        return vector;
    }
}
