/*
 * Creates, tracks and destroys the game's UI popups, keeping at most one live instance per
 * GameObject field and handing back the popup component so callers can fill it. Explain and
 * message popups go through InstancePopupPrefab, which reuses the instance in a slot if it carries
 * the wanted component and otherwise destroys it and loads a new one. Several methods share one
 * slot, so showing one kind of popup replaces another. Block popups are built directly and refuse
 * to stack. They sit at fixed NGUI panel depths under the object tagged Camera_EffectSpace and set
 * the App escape-key flag that their destroy calls clear. Callers reach the single manager through
 * Instance.
 */
using System;
using UnityEngine;


public class PopupManager {
	public enum PopupCategory{
		Login = 0,
		Lobby,
		InGame,
	}

	/// <summary>
	/// When true, DestroyInputBlockPopup() with its default argument leaves the input block in
	/// place, and only a call passing true removes it. InstInputBlockPopup sets it and a forced
	/// delete clears it.
	/// </summary>
	bool m_isInputBlockPopupManualDeleteMode = false;
	public bool IsInputBlockPopupManualDeleteMode{get{ return m_isInputBlockPopupManualDeleteMode; }}

	/// <summary>
	/// Each field holds the live popup instance for its slot, or null when none is shown, and the
	/// IsInstanced methods test these. m_popupPrefab is shared by the skill, hero awakening and
	/// default explain popups. m_itemExplainPopupPrefab is shared by the item, equipment and hero
	/// awaken explain popups in both lobby and in-game form.
	/// </summary>
	GameObject m_popupPrefab = null;
    GameObject m_inputBlockPrefab = null;
	GameObject m_reconnectionBlockPrefab = null;
	GameObject m_simpleMessagePrefab = null;
	GameObject m_guideInfoPrefab = null;
	GameObject m_patchSimpleMessagePrefab = null;
	GameObject m_arenaEnemyInfoPrefab = null;
	GameObject m_itemExplainPopupPrefab = null;
	GameObject m_accessTermsPopupPrefab = null;
    GameObject m_teamSettingUnitExplainPopupPrefab = null;
	GameObject m_sellBlockPrefab = null;
	GameObject m_friendshipPointInOutPrefab = null;
	GameObject m_selectServerPopupPrefab = null;

	/// <summary>
	/// Returns the T component of the instance in popupPrefab, creating the instance if needed. An
	/// existing instance is reused only when it has a T component, and it is then returned as is,
	/// without being moved under parentTransform. Otherwise the old object is destroyed and a new
	/// one is loaded from the folder for popupCategory, named popupFileName or, when that is null,
	/// the type name. With the defaults, SkillExplainPopup loads SkillExplainPopup from
	/// ui/prefabs/Lobby/Common/. Returns null when loading fails or the loaded object lacks T.
	/// </summary>
	T InstancePopupPrefab<T>(Transform parentTransform, ref GameObject popupPrefab, string popupFileName = null, PopupCategory popupCategory = PopupCategory.Lobby) where T : Component{
		T popupComponent = null;
		
		bool isRecreation = false;
		if(null != popupPrefab){
			popupComponent = popupPrefab.GetComponent<T>();
			if(null == popupComponent){
				isRecreation = true;
			}
		}else{
			isRecreation = true;
		}

		if(true == isRecreation){
			// Clears the slot first so that a mismatched popup, such as a DefaultExplainPopup when
			// a SkillExplainPopup is wanted, does not stay on screen beside the new one.
			DestroyPopupPrefab(ref popupPrefab);
			string resourcePath = null;

			switch(popupCategory){
				case PopupCategory.Login:
					resourcePath = "ui/prefabs/Login/";
					break;
				case PopupCategory.Lobby:
					resourcePath = "ui/prefabs/Lobby/Common/";
					break;
				case PopupCategory.InGame:
					resourcePath = "ui/prefabs/Ingame/";
					break;
				default:
					break;
			}
			
			string prefabName = popupFileName;
			// Both branches end in the same load call and differ only in where the name comes
			// from.
			if(null == prefabName){
				prefabName = typeof(T).ToString();
				popupPrefab = Util.InstPrefab(prefabName, resourcePath, false);
			}else{
				popupPrefab = Util.InstPrefab(prefabName, resourcePath, false);
			}

			if(null == popupPrefab){
				Debug.LogError(prefabName + "가 생성되지 않았습니다.");
				return null;
			}

			// If this check fails, the new object stays in the slot, and the next call finds no T
			// on it and destroys it before loading again.
			popupComponent = popupPrefab.GetComponent<T>();
			if(null == popupComponent){
				Debug.LogError(typeof(T).ToString() + " 컴포넌트가 존재하지 않습니다.");
				return null;
			}

			// Setting transform.parent keeps the world transform, so the local scale is reset to
			// one to undo the parent's scaling. Position is left to the popup's own SetData.
			popupPrefab.transform.parent = parentTransform;
			popupPrefab.transform.localScale = Vector3.one;
		}
		
		return popupComponent;
	}

	public void InstSkillExplainPopup(Transform parentTransform, Vector3 localPos, string skillName, string skillExplain, int skillLevel, bool isChildZeroPos = false){
		// Shares m_popupPrefab with the hero awakening and default explain popups, so opening this
		// replaces any of them that is showing.
		SkillExplainPopup popupComponent = InstancePopupPrefab<SkillExplainPopup>(parentTransform, ref m_popupPrefab);
		if(false == object.Equals(popupComponent, null)){
			popupComponent.SetData(true, localPos, skillName, skillExplain, skillLevel, isChildZeroPos);
		}
	}
	public void InstHeroAwakeningConditionPopup(Transform parentTransform, Vector3 localPos, int transID, int level){
		// A transID of zero or less shows nothing and leaves any current popup untouched.
		if(transID > 0){
			HeroAwakeningSkillPopup popupComponent = InstancePopupPrefab<HeroAwakeningSkillPopup>(parentTransform, ref m_popupPrefab);
			if(false == object.Equals(popupComponent, null)){
				popupComponent.SetTransData(localPos, transID, level);
			}
		}
	}
	public void InstHeroAwakeningSkillPopup(Transform parentTransform, Vector3 localPos, int buffSeq, int buffVal){
		HeroAwakeningSkillPopup popupComponent = InstancePopupPrefab<HeroAwakeningSkillPopup>(parentTransform, ref m_popupPrefab);
		if(false == object.Equals(popupComponent, null)){
			popupComponent.SetSkillData(localPos, buffSeq, buffVal);
		}
	}
	public void InstDefaultExplainPopup(Transform parentTransform, Vector3 localPos, string explain){
		DefaultExplainPopup popupComponent = InstancePopupPrefab<DefaultExplainPopup>(parentTransform, ref m_popupPrefab);
		if(false == object.Equals(popupComponent, null)){
			popupComponent.SetData(localPos, explain);
		}
	}
	public void InstSimpleMessagePopup(int level){
		// Message popups hang under the main camera rather than the effect camera. A second call
		// while one is showing reuses it and only changes the text.
		SimpleMessagePopup popupComponent = InstancePopupPrefab<SimpleMessagePopup>(Camera.main.transform, ref m_simpleMessagePrefab);
		if(false == object.Equals(popupComponent, null)){
			popupComponent.ShowLabelMessage(level);
		}
	}
	public void InstSimpleMessagePopup(string text, bool isLocaliztion = true){
		SimpleMessagePopup popupComponent = InstancePopupPrefab<SimpleMessagePopup>(Camera.main.transform, ref m_simpleMessagePrefab);
		if(false == object.Equals(popupComponent, null)){
			popupComponent.ShowLabelMessage(text, isLocaliztion);
		}
	}
	public void InstGuideInfoPopup(string text, bool isLocaliztion){
		GuideInfo popupComponent = InstancePopupPrefab<GuideInfo>(Camera.main.transform, ref m_guideInfoPrefab);
		if(false == object.Equals(popupComponent, null)){
			// With an empty text the popup is still created or kept, and only the speech bubble is
			// skipped.
			if(text != string.Empty){
				popupComponent.ShowSpeechBubble(text);
			}
		}
	}
	public void InstPatchSimpleMessagePopup(string text, bool isLocaliztion){
		// Uses the same component as the ordinary message popup, but loads it from the Login
		// folder under its own name and keeps it in a separate slot, so both can exist at once.
		SimpleMessagePopup popupComponent = InstancePopupPrefab<SimpleMessagePopup>(Camera.main.transform, ref m_patchSimpleMessagePrefab, "PatchSimpleMessagePopup", PopupCategory.Login);
		if(false == object.Equals(popupComponent, null)){
			popupComponent.ShowLabelMessage(text, isLocaliztion);
		}
	}
	public void InstItemExplainPopup(int itemID){
		// The popup must sit under the object tagged Camera_EffectSpace. Without that object,
		// nothing is created and an error is logged.
		GameObject obj = GameObject.FindGameObjectWithTag("Camera_EffectSpace");
		if(null == obj){
			Debug.LogError("effectCamera를 찾을 수 없습니다.");
			return;
		}

		// Item, equipment and hero awaken explanations share one slot and one component type, so
		// switching between them reuses the same instance and only replaces its data.
		ItemExplainPopup popupComponent = InstancePopupPrefab<ItemExplainPopup>(obj.transform, ref m_itemExplainPopupPrefab);
		if(false == object.Equals(popupComponent, null)){
			popupComponent.SetItem(itemID);
		}
	}
	public void InstEquipmentExplainPopup(EquipmentData equipData){
		GameObject obj = GameObject.FindGameObjectWithTag("Camera_EffectSpace");
		if(null == obj){
			Debug.LogError("effectCamera를 찾을 수 없습니다.");
			return;
		}
		
		ItemExplainPopup popupComponent = InstancePopupPrefab<ItemExplainPopup>(obj.transform, ref m_itemExplainPopupPrefab);
		if(false == object.Equals(popupComponent, null)){
			popupComponent.SetEquipmentData(equipData);
		}
	}
	public void InstHeroAwakenExplainPopup(int unitBaseID, int awakenIndex, int buffID, float buffValue){
		GameObject obj = GameObject.FindGameObjectWithTag("Camera_EffectSpace");
		if(null == obj){
			Debug.LogError("effectCamera를 찾을 수 없습니다.");
			return;
		}
		
		ItemExplainPopup popupComponent = InstancePopupPrefab<ItemExplainPopup>(obj.transform, ref m_itemExplainPopupPrefab);
		if(false == object.Equals(popupComponent, null)){
			popupComponent.SetHeroAwakenData(unitBaseID, awakenIndex, buffID, buffValue);
		}
	}
	/// <summary>
	/// True while an item explain popup instance exists in its slot, whichever of the explain
	/// methods created it.
	/// </summary>
	public bool IsIncetancedItemExplainPopup(){
		return (null != m_itemExplainPopupPrefab);
	}

    public void InstTeamSettingUnitExplainPopup(CardData unitData, bool isRecommend){
		GameObject obj = GameObject.FindGameObjectWithTag("Camera_EffectSpace");
		if(null == obj){
			Debug.LogError("effectCamera를 찾을 수 없습니다.");
			return;
		}
		
		TeamSettingUnitExplainPopup popupComponent = InstancePopupPrefab<TeamSettingUnitExplainPopup>(obj.transform, ref m_teamSettingUnitExplainPopupPrefab);
		if(false == object.Equals(popupComponent, null)){
			popupComponent.SetData(unitData, isRecommend);
		}
    }
	public bool IsIncetancedTeamSettingUnitExplainPopup(){
		return (null != m_teamSettingUnitExplainPopupPrefab);
	}




	public void InstDefaultExplainPopupIngame(Transform parentTransform, Vector3 localPos, string explain){
		DefaultExplainPopup popupComponent = InstancePopupPrefab<DefaultExplainPopup>(parentTransform, ref m_popupPrefab, "DefaultExplainPopupIngame", PopupCategory.InGame);
		if(false == object.Equals(popupComponent, null)){
			popupComponent.SetData(localPos, explain);
		}
	}
	public void InstItemExplainPopupIngame(int itemID){
		GameObject obj = GameObject.FindGameObjectWithTag("Camera_EffectSpace");
		if(null == obj){
			Debug.LogError("ingameUICamera를 찾을 수 없습니다.");
			return;
		}

		// Uses the in-game prefab but the same slot as the lobby version. Because reuse checks
		// only the component type, an existing ItemExplainPopup from the lobby prefab is kept and
		// refilled rather than swapped.
		ItemExplainPopup popupComponent = InstancePopupPrefab<ItemExplainPopup>(obj.transform, ref m_itemExplainPopupPrefab, "ItemExplainPopupIngame", PopupCategory.InGame);
		if(false == object.Equals(popupComponent, null)){
			popupComponent.SetItem(itemID);
		}
	}
	public void InstEquipmentExplainPopupIngame(EquipmentData equipData){
		GameObject obj = GameObject.FindGameObjectWithTag("Camera_EffectSpace");
		if(null == obj){
			Debug.LogError("ingameUICamera를 찾을 수 없습니다.");
			return;
		}
		
		ItemExplainPopup popupComponent = InstancePopupPrefab<ItemExplainPopup>(obj.transform, ref m_itemExplainPopupPrefab, "ItemExplainPopupIngame", PopupCategory.InGame);
		if(false == object.Equals(popupComponent, null)){
			popupComponent.SetEquipmentData(equipData);
		}
	}

	/// <summary>
	/// Shows a full-screen input block once. Returns false if one already exists, the effect camera
	/// is missing or loading fails, and true once the new block is placed. With isManualDeleteMode
	/// true, the block survives ordinary DestroyInputBlockPopup() calls until one passes true.
	/// </summary>
	public bool InstInputBlockPopup(bool isHideAni = false, bool isManualDeleteMode = false){
		// Time scale is forced back to 1 before any check, so it is reset even when the method
		// then returns false. The other block and arena methods do the same.
		Time.timeScale = 1f;

		if(null != m_inputBlockPrefab){
			return false;
		}

		GameObject parentObject = GameObject.FindGameObjectWithTag("Camera_EffectSpace");
		if(null == parentObject){
			return false;
		}

        App.Instance.m_isInputBlockPopupBlockedEscapeKey = true;
        m_inputBlockPrefab = Util.InstPrefab("InputBlockPopup", "ui/prefabs/Lobby/Common/", false);
		if(null == m_inputBlockPrefab){
			Debug.LogError("m_inputBlockPrefab이 생성되지 않았습니다.");
			return false;
		}

		// The loading animation child is optional, and when present it is hidden if isHideAni is
		// true.
		Transform aniObject = m_inputBlockPrefab.transform.FindChild("loading");
		if(null != aniObject){
			aniObject.gameObject.SetActive(!isHideAni);
		}

		UIPanel deactPrefab = m_inputBlockPrefab.GetComponent<UIPanel>();
		if(null == deactPrefab){
			Debug.LogError("popupPanel이 null입니다.");
			return false;
		}

		m_isInputBlockPopupManualDeleteMode = isManualDeleteMode;
		// NGUI draws higher panel depths on top: this block at 1000 sits below the sell and
		// friendship blocks at 1100 and the reconnection block at 1200.
		deactPrefab.depth = 1000;
		m_inputBlockPrefab.transform.parent = parentObject.transform;
		m_inputBlockPrefab.transform.localPosition = Vector3.zero;
        m_inputBlockPrefab.transform.localScale = Vector3.one;

		return true;
	}

    public bool IsInstancedInputBlockPopup()
    {
        return (null != m_inputBlockPrefab);
    }
	/// <summary>
	/// Shows the reconnection block once, and a second call returns false while one exists. With
	/// restart true it shows the restart view; otherwise it shows the reconnect view, whose button
	/// checks for a notice first only when checkNotice is true. checkNotice also picks the prefab:
	/// ReconnectionBlockPopup2 when true, ReconnectionBlockPopup when false.
	/// </summary>
	public bool InstReconnectionBlockPopup(bool restart = false, bool checkNotice = true){
		Time.timeScale = 1f;

		if(null != m_reconnectionBlockPrefab){
			return false;
		}

        // Removes any input block, ignoring manual delete mode, before the reconnection block is
        // placed.
        Instance.DestroyInputBlockPopup(true);

		Transform parentTransform = null;
		GameObject baseObject = GameObject.FindGameObjectWithTag("Camera_EffectSpace");
		if(null == baseObject){
			Debug.LogError("effectCamera를 찾을 수 없습니다.");
			return false;
		}

		parentTransform = baseObject.transform;
		
        App.Instance.m_isInputBlockPopupBlockedEscapeKey = true;
		if( checkNotice ) m_reconnectionBlockPrefab = Util.InstPrefab("ReconnectionBlockPopup2", "ui/prefabs/Lobby/Common/", false);
		else m_reconnectionBlockPrefab = Util.InstPrefab("ReconnectionBlockPopup", "ui/prefabs/Lobby/Common/", false);

		if(null == m_reconnectionBlockPrefab){
			Debug.LogError("m_reconnectionBlockPrefab이 생성되지 않았습니다.");
			return false;
		}

		UIPanel deactPrefab = m_reconnectionBlockPrefab.GetComponent<UIPanel>();
		if(null == deactPrefab){
			Debug.LogError("popupPanel이 null입니다.");
			return false;
		}
		deactPrefab.depth = 1200;

		ReconnectionBlockPopup deactiveScript = m_reconnectionBlockPrefab.GetComponent<ReconnectionBlockPopup>();
		if(null == deactiveScript){
			Debug.LogError("ReconnectionBlockPopup 컴포넌트가 없습니다.");
			return false;
		}

		if(true == restart){
			deactiveScript.SetActiveRestartObject(true);
		}else{
			deactiveScript.SetActiveReconnectionObject(true);
			deactiveScript.SetCheckNotice(checkNotice);
		}
		
		m_reconnectionBlockPrefab.transform.parent = parentTransform;
		m_reconnectionBlockPrefab.transform.localPosition = Vector3.zero;
		m_reconnectionBlockPrefab.transform.localScale = Vector3.one;
		
		return true;
	}

	public bool IsInstancedReconnectionBlockPopup(){
		return (null != m_reconnectionBlockPrefab);
	}
    	
	/// <summary>
	/// Shows the arena opponent info popup once. Returns false while one exists or when the effect
	/// camera or the component is missing. Unlike the block popups, it leaves the escape-key flag
	/// alone.
	/// </summary>
	public bool InstArenaEnemyInfoPopup(ArenaUserSimpleInfo simpleInfo, OpponentInfo enemyOppInfo){
		Time.timeScale = 1f;
		
		if(null != m_arenaEnemyInfoPrefab){
			return false;
		}
		
		Transform parentTransform = null;
		GameObject baseObject = GameObject.FindGameObjectWithTag("Camera_EffectSpace");
		if(null == baseObject){
			return false;
		}
		
		m_arenaEnemyInfoPrefab = Util.InstPrefab("ArenaEnemyInfoPopup", "ui/prefabs/Lobby/Common/", false);
		
		if(null == m_arenaEnemyInfoPrefab){
			Debug.LogError("m_ArenaEnemyInfoPrefab이 생성되지 않았습니다.");
			return false;
		}
				
		ArenaEnemyInfoPopup popup 			= m_arenaEnemyInfoPrefab.GetComponent<ArenaEnemyInfoPopup>();
		if(null == popup){
			Debug.LogError("ArenaEnemyInfoPopup 컴포넌트가 없습니다.");
			return false;
		}
		popup.SetData(simpleInfo, enemyOppInfo);

		parentTransform = baseObject.transform;
		m_arenaEnemyInfoPrefab.transform.parent 		= parentTransform;
		m_arenaEnemyInfoPrefab.transform.localPosition 	= Vector3.zero;
		m_arenaEnemyInfoPrefab.transform.localScale 	= Vector3.one;
		
		return true;
	}
	public bool IsInstancedArenaEnemyInfoPopup(){
		return (null != m_arenaEnemyInfoPrefab);
	}

	/// <summary>
	/// Shows the sell progress block once, set up for equipment or for units by isSellEquipment.
	/// The escape-key flag it sets is cleared by DestroySellBlockPopup.
	/// </summary>
	public bool InstSellBlockPopup(bool isSellEquipment){
		Time.timeScale = 1f;
		
		if(null != m_sellBlockPrefab){
			return false;
		}

		App.Instance.m_isInputBlockPopupBlockedEscapeKey = true;
		
		Transform parentTransform = null;
		GameObject baseObject = GameObject.FindGameObjectWithTag("Camera_EffectSpace");
		if(null == baseObject){
			return false;
		}
		parentTransform = baseObject.transform;
		
		m_sellBlockPrefab = Util.InstPrefab("SellBlockPopup", "ui/prefabs/Lobby/Common/", false);
		
		if(null == m_sellBlockPrefab){
			Debug.LogError("m_sellBlockPrefab이 생성되지 않았습니다.");
			return false;
		}
		
		UIPanel deactPrefab = m_sellBlockPrefab.GetComponent<UIPanel>();
		if(null == deactPrefab){
			Debug.LogError("popupPanel이 null입니다.");
			return false;
		}

		SellBlockPopup popup 			= m_sellBlockPrefab.GetComponent<SellBlockPopup>();
		if(null == popup){
			Debug.LogError("SellBlockPopup Component가 없습니다.");
			return false;
		}
		popup.SetData(isSellEquipment);

		deactPrefab.depth = 1100;
		m_sellBlockPrefab.transform.parent 		= parentTransform;
		m_sellBlockPrefab.transform.localPosition 	= Vector3.zero;
		m_sellBlockPrefab.transform.localScale 	= Vector3.one;
		
		return true;
	}
	public bool IsInstancedSellBlockPopup(){
		return (null != m_sellBlockPrefab);
	}

	/// <summary>
	/// Follows the same pattern as InstSellBlockPopup, with the friendship point block at depth
	/// 1100 and no arguments for its data.
	/// </summary>
	public bool InstFriendshipPointInOutBlockPopup(){
		Time.timeScale = 1f;
		
		if(null != m_friendshipPointInOutPrefab){
			return false;
		}
		
		App.Instance.m_isInputBlockPopupBlockedEscapeKey = true;
		
		Transform parentTransform = null;
		GameObject baseObject = GameObject.FindGameObjectWithTag("Camera_EffectSpace");
		if(null == baseObject){
			return false;
		}
		parentTransform = baseObject.transform;
		
		m_friendshipPointInOutPrefab = Util.InstPrefab("FriendshipPointInOutlBlockPopup", "ui/prefabs/Lobby/Common/", false);
		
		if(null == m_friendshipPointInOutPrefab){
			Debug.LogError("m_sellBlockPrefab이 생성되지 않았습니다.");
			return false;
		}
		
		UIPanel deactPrefab = m_friendshipPointInOutPrefab.GetComponent<UIPanel>();
		if(null == deactPrefab){
			Debug.LogError("popupPanel이 null입니다.");
			return false;
		}
		
		FriendshipPointInOutPopup popup 			= m_friendshipPointInOutPrefab.GetComponent<FriendshipPointInOutPopup>();
		if(null == popup){
			Debug.LogError("FriendshipPointInOutPopup Component가 없습니다.");
			return false;
		}
		popup.SetData();
		
		deactPrefab.depth = 1100;
		m_friendshipPointInOutPrefab.transform.parent 		= parentTransform;
		m_friendshipPointInOutPrefab.transform.localPosition 	= Vector3.zero;
		m_friendshipPointInOutPrefab.transform.localScale 	= Vector3.one;
		
		return true;
	}

	public bool IsInstancedFriendshipPointInOutBlockPopup(){
		return (null != m_friendshipPointInOutPrefab);
	}

	/// <summary>
	/// Loads the AccessTerms prefab from the Login folder under the main camera and registers
	/// closeCallback on it.
	/// </summary>
	public void InstAccessTermsPopup(Action closeCallback){
		AccessTermsPopup popup = InstancePopupPrefab<AccessTermsPopup>(Camera.main.transform, ref m_accessTermsPopupPrefab, "AccessTerms", PopupCategory.Login);
		popup.SetCloseCallBack(closeCallback);
	}

	/// <summary>
	/// Returns without doing anything when the effect camera is missing. The popup is created under
	/// the main camera and then always moved under the effect camera, centred and at unit scale,
	/// also when an existing instance is reused.
	/// </summary>
	public void InstSelectServerPopup(string title, string desc, string btnText, Action<int> closeCallback){
		
		GameObject baseObject = GameObject.FindGameObjectWithTag("Camera_EffectSpace");
		if(null == baseObject){
			return;
		}

		SelectServerPopup popup = InstancePopupPrefab<SelectServerPopup>(Camera.main.transform, ref m_selectServerPopupPrefab, "SelectServer", PopupCategory.Lobby);
		popup.SetText(title, desc, btnText);
		popup.SetCloseCallBack(closeCallback);

		m_selectServerPopupPrefab.transform.parent = baseObject.transform;
		m_selectServerPopupPrefab.transform.localPosition = Vector3.zero;
		m_selectServerPopupPrefab.transform.localScale = Vector3.one;
	}

	/// <summary>
	/// Calls nine destroy methods. The input block is removed with true so manual delete mode does
	/// not keep it. The input block, reconnection, sell and friendship destroy calls clear the
	/// escape-key flag.
	/// </summary>
	public void DestroyAllPopupPrefab(){
		DestroyDefaultPopupPrefab();
		DestroySimpleMessagePopupPrefab();
		DestroyInputBlockPopup(true);
        DestroyReconnectionBlockPopup();
		DestroyArenaEnemyInfoPopup();
		DestroyItemExplainPopup();
		DestroyTeamSettingUnitExplainPopup();
		DestroySellBlockPopup();
		DestroyFriendshipPointInOutBlockPopup();
	}

	public void DestroyDefaultPopupPrefab(){
		DestroyPopupPrefab(ref m_popupPrefab);
	}
	public void DestroySimpleMessagePopupPrefab(){
		DestroyPopupPrefab(ref m_simpleMessagePrefab);
	}

	public void DestroyGuideInfoPopupPrefab(){
		DestroyPopupPrefab(ref m_guideInfoPrefab);
	}

	/// <summary>
	/// After InstInputBlockPopup(false, true), DestroyInputBlockPopup() finds manual mode set and
	/// does nothing. DestroyInputBlockPopup(true) clears the mode, clears the escape-key flag and
	/// destroys the block.
	/// </summary>
	public void DestroyInputBlockPopup(bool isManualDelete = false){
		if(isManualDelete){
			m_isInputBlockPopupManualDeleteMode = false;
		}

		if(false == m_isInputBlockPopupManualDeleteMode){
			App.Instance.m_isInputBlockPopupBlockedEscapeKey = false;
			DestroyPopupPrefab(ref m_inputBlockPrefab);
		}
	}

	public void DestroyReconnectionBlockPopup(){
		// The escape-key flag is cleared even when no reconnection block exists.
		App.Instance.m_isInputBlockPopupBlockedEscapeKey = false;
		DestroyPopupPrefab(ref m_reconnectionBlockPrefab);
	}
	
	public void DestroyArenaEnemyInfoPopup(){
		DestroyPopupPrefab(ref m_arenaEnemyInfoPrefab);
	}
	
	public void DestroyItemExplainPopup(){
		DestroyPopupPrefab(ref m_itemExplainPopupPrefab);
	}

	public void DestroyTeamSettingUnitExplainPopup(){
		DestroyPopupPrefab(ref m_teamSettingUnitExplainPopupPrefab);
	}

	public void DestroyAccessTermsPopup(){
		DestroyPopupPrefab(ref m_accessTermsPopupPrefab);
	}

	public void DestroySellBlockPopup(){
		App.Instance.m_isInputBlockPopupBlockedEscapeKey = false;
		DestroyPopupPrefab(ref m_sellBlockPrefab);
	}

	public void DestroySelectServerPopup(){
		DestroyPopupPrefab(ref m_selectServerPopupPrefab);
	}

	/// <summary>
	/// Does nothing for a null slot; otherwise it destroys the object and nulls the slot through
	/// ref. The IsInstanced checks and the reuse logic therefore see it as gone at once, although
	/// Unity removes the object only at the end of the frame.
	/// </summary>
	void DestroyPopupPrefab(ref GameObject popupPrefab){
		if(null != popupPrefab){
			GameObject.Destroy(popupPrefab);
			popupPrefab = null;
		}
	}

	public void DestroyFriendshipPointInOutBlockPopup(){
		App.Instance.m_isInputBlockPopupBlockedEscapeKey = false;
		DestroyPopupPrefab(ref m_friendshipPointInOutPrefab);
	}

	
	#region - singleton -
	/// <summary>
	/// The constructor is private, so code outside the class reaches the manager only through
	/// Instance, which FPSingleton supplies.
	/// </summary>
	private PopupManager() {}
	public static PopupManager Instance { get { return FPSingleton<PopupManager>.Instance; } }
	#endregion
}
