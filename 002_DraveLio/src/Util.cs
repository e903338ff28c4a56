/*
 * Static helpers for a Unity game client. They load assets, build icon and prefab paths from
 * game-table values, map enum and integer codes to localization keys and sprite names, open and
 * close UI panels, and query tables for stages, quests, banned words, VIP rows and voice clips.
 * Most loaders go through LoadObject, so textures, atlases, prefabs, XML text assets and the Spine
 * character prefabs all get the same order: the AssetManager bundle first, then Resources. Many
 * helpers read shared state on App.Instance, such as the selected area, stage, difficulty, game
 * mode and user data, so that state must be set before a stage table, stamina cost or recommended
 * power is requested. The dialog helpers share one sequence: ShowScreen a named panel, fetch its
 * page component with GetPanelComponent, then fill it. ENABLE_DEBUG_LOG is defined at the top of
 * this file.
 */
#define ENABLE_DEBUG_LOG

using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using UnityEngine;
using System.Linq;
using HelperExtensions;

using DF;


/// <summary>
/// Holds no instance state. The only stored values are the two color tags below, which the
/// skill-text formatters read.
/// </summary>
public static class Util
{
	/// <summary>
	/// NGUI-style bracket color tag placed after a highlighted number, so the text after the number
	/// returns to the normal skill text color. GetActiveSkillExplain and
	/// GetPassiveSkillExplainFormat also put it at the start of their output.
	/// </summary>
	private static string SKILL_DEFAULT_COLOR = "[FFF1B9]";
	/// <summary>
	/// Bracket color tag written in front of each substituted skill value, so the number is drawn
	/// in a different color from the text around it.
	/// </summary>
	private static string SKILL_VALUE_COLOR = "[00FF24]";
	
	//resource Loader
	#region static object LoadObject(string obj_name, System.Type obj_type, string path = "")
	public static object LoadObject(string obj_name, System.Type obj_type, string path = "", bool isLock = false)
	{
		// When UseAssetPatch is set, the asset is first requested from AssetManager by path, name,
		// type and isLock. If that yields nothing, or patching is off, Resources.Load is used
		// instead. The result is null when neither source has the asset. Path and name are joined
		// with nothing between them, so callers pass a path ending in '/', for example "ui/image/"
		// + "empty_icon".
		Debug.Log("[Util-LoadObject] try to load resource( Path : " + path + ", Name : " + obj_name + " ) ");

        object loadedObject = null;
		if (AssetManager.Instance.UseAssetPatch)
		{
            loadedObject = AssetManager.Instance.LoadAsset(path, obj_name, obj_type, isLock);
			// Receives the object just returned by the bundle load, before the null check below,
			// together with the requested type.
			AssetManager.Instance.FindShader(loadedObject, obj_type);
		}
        // Null here covers two cases: patching is off, or the bundle had no such asset. Both fall
        // through to Resources, so an asset present in both places resolves to the bundle copy.
        if (loadedObject == null)
        {
            Debug.Log("[Util-LoadObject] Resources Load( Path : " + path + ", Name : " + obj_name + " ) ");
            // Resources.Load takes the concatenated path without an extension and returns null
            // when nothing of that type is found there. isLock plays no part on this route.
            return Resources.Load(string.Concat(path, obj_name), obj_type);
        }
        else
        {
            Debug.Log("[Util-LoadObject] AssetBundle Load( Path : " + path + ", Name : " + obj_name + " ) ");
            return loadedObject;
        }
	}
	#endregion

	#region static UIAtlas LoadAtlas(string obj_name, string path = "")
	/// <summary>
	/// The 'as' cast turns a missing asset, or one of another type, into null rather than an
	/// exception, so callers must null-check the atlas.
	/// </summary>
	public static UIAtlas LoadAtlas(string obj_name, string path = "", bool isLock = false)
	{
		return LoadObject(obj_name, typeof(UIAtlas), path, isLock) as UIAtlas;
	}
	#endregion

	#region static Texture2D LoadTexture(string obj_name, string path = "")
	/// <summary>
	/// Same pattern as LoadAtlas for textures. Every icon loader below ends up here.
	/// </summary>
	public static Texture2D LoadTexture(string obj_name, string path = "", bool isLock = false)
	{
		return LoadObject(obj_name, typeof(Texture2D), path, isLock) as Texture2D;
	}
	#endregion

	#region static GameObject InstPrefab(string prefab_name, string path = "")
	/// <summary>
	/// Loads the prefab asset, instantiates a scene copy and forces the copy active. Returns null
	/// when the prefab is not found. CreateCharacterIllust, CreateDialogueEffect and
	/// CreateDialogueNpcPrefab log an error in that case.
	/// </summary>
	public static GameObject InstPrefab(string prefab_name, string path = "", bool isLock = false)
	{
		GameObject prefabObject = null;
        prefabObject = LoadObject(prefab_name, typeof(GameObject), path, isLock) as GameObject;
		
		if (prefabObject != null)
		{
			GameObject inst_object = UnityEngine.Object.Instantiate(prefabObject) as GameObject;
            inst_object.SetActive(true);	//instantiate시 Prefab의 setActive가 false인 경우 inst_object가 Enable이 되지않음...
			return inst_object;
		}

		return null;
	}

	/// <summary>
	/// Overload that spawns the copy at pos with identity rotation. Otherwise it behaves like the
	/// overload above, including the null return when the prefab is missing.
	/// </summary>
	public static GameObject InstPrefab(string prefab_name, Vector3 pos, string path = "", bool isLock = false)
	{
		GameObject prefabObject = null;
        prefabObject = LoadObject(prefab_name, typeof(GameObject), path, isLock) as GameObject;

		if (prefabObject != null)
		{
			GameObject inst_object = UnityEngine.Object.Instantiate(prefabObject, pos, Quaternion.identity) as GameObject;
            inst_object.SetActive(true);	//instantiate시 Prefab의 setActive가 false인 경우 inst_object가 Enable이 되지않음...
			return inst_object;
		}

		return null;
	}
	#endregion

	//Spine, Animation Loader
	#region static Animation LoadAnimation()
	public static CharacterAnimation LoadCharacterAnimation(int promotionID, bool isTower = false)
	{
		// Clears the last decimal digit to get the sequence that picks the prefab folder. Example:
		// promotionID 1234 gives 1234 - 4 = 1230. The promotion ID itself still selects the file
		// name.
		int seq = promotionID - (promotionID % 10);
		return LoadCharacterAnimation(seq, promotionID, isTower);
	}

	/// <summary>
	/// The file name comes from the promotion row of promotionID (tower or soul table, chosen by
	/// isTower). The folder comes from seq via GetCharacterPath. The prefab is instantiated and
	/// activated, and a fresh CharacterAnimation component is added and reset before it is
	/// returned. Null is returned when the prefab or its instance is missing.
	/// </summary>
	public static CharacterAnimation LoadCharacterAnimation(int seq, int promotionID, bool isTower = false, bool isLock = false)
	{
		GameObject prefabObject = null;

        // GetCharacterName and GetCharacterPath must agree on isTower. Otherwise a tower file name
        // is looked for in a soul color folder, or the reverse.
        prefabObject = LoadObject(GetCharacterName(isTower, promotionID), typeof(GameObject), GetCharacterPath(isTower, seq), isLock) as GameObject;

		if (prefabObject != null)
		{
			GameObject animationObj = UnityEngine.Object.Instantiate(prefabObject) as GameObject;
			
			if (animationObj != null)
			{
				animationObj.SetActive(true);	//instantiate시 Prefab의 setActive가 false인 경우 inst_object가 Enable이 되지않음...

				// AddComponent runs on each new instance, so every object returned here carries
				// its own CharacterAnimation. That component, not the GameObject, is what callers
				// receive.
				CharacterAnimation anc = animationObj.AddComponent<CharacterAnimation>();
				anc.Reset();

				return anc;
			}
		}

		return null;
	}

    /// <summary>
    /// Returns the loaded prefab asset itself, not an instance. A caller that needs a scene object
    /// must instantiate it. Folder and file rules match LoadCharacterAnimation.
    /// </summary>
    public static GameObject LoadCharacterObject(int seq, int promotionID, bool isTower = false, bool isLock = false)
    {
        GameObject prefabObject = LoadObject(GetCharacterName(isTower, promotionID), typeof(GameObject), GetCharacterPath(isTower, seq), isLock) as GameObject;
        return prefabObject;
    }

	/// <summary>
	/// File-name based variant. The folder is "SpinePrefabs/" plus GetPropColor(-1, propColor) plus
	/// "/". propColor 10 gives "SpinePrefabs/npc/". Any other value, including the default -1 (with
	/// index -1), makes GetPropColor return null, so the path becomes "SpinePrefabs//".
	/// </summary>
	public static CharacterAnimation LoadCharacterAnimation(string filename = "", int propColor = -1, bool isLock = false)
	{
		GameObject prefabObject = null;
		
        prefabObject = LoadObject(filename, typeof(GameObject), "SpinePrefabs/" + GetPropColor(-1, propColor) + "/", isLock) as GameObject;
		
		if (prefabObject != null)
		{
			GameObject animationObj = UnityEngine.Object.Instantiate(prefabObject) as GameObject;
			
			if (animationObj != null)
			{
				animationObj.SetActive(true);	//instantiate시 Prefab의 setActive가 false인 경우 inst_object가 Enable이 되지않음...

				CharacterAnimation anc = animationObj.AddComponent<CharacterAnimation>();
                anc.Reset();

				return anc;
			}
		}

		return null;
	}

    /// <summary>
    /// Resolves the prefab file name the same way the loaders do. It adds the unit to
    /// GamePoolManager's units pool only when InvalidUnitsPool reports true for that name. Nothing
    /// is instantiated here.
    /// </summary>
    public static void AddPoolBoneAnimation(int seq, int promotionID, bool isTower = false, bool isLock = false)
    {
        string filename = GetCharacterName(isTower, promotionID);
        GamePoolManager gpm = GamePoolManager.Instance;

        if (gpm.InvalidUnitsPool(filename))
        {
            gpm.AddUnitsPool(seq, promotionID);
        }
    }
	#endregion

	//Camera, Touch Event..
	#region static Vector3 GetPositionWorldToUICameraWorld(Vector3 position)
	public static Vector3 GetPositionWorldToUICameraWorld(Vector3 position)
	{
        // Projects a world point to screen pixels with Camera.main, then back into world space
        // with the in-game UI camera. A UI element placed at the result lines up with the world
        // object. The screen point's z, its depth from the main camera, is reused as the UI camera
        // depth. Camera.main and IngameUIMain.Instance must both exist.
        Vector3 screenPoint = Camera.main.WorldToScreenPoint(position);
        return IngameUIMain.Instance.m_cameraUIMain.ScreenToWorldPoint(screenPoint);
	}
    #endregion
	
	
	#region static Vector3 GetControlPoint()
	/// <summary>
	/// The first touch wins when any touch is present. Otherwise the mouse position is used. A
	/// touch position is 2D, so the cast leaves z at 0.
	/// </summary>
	public static Vector3 GetControlPoint()
	{
		if (Input.touchCount > 0)
		{
			return (Vector3)Input.GetTouch(0).position;
		}
		else
		{
			return Input.mousePosition;
		}
	}
	#endregion

	#region static bool IsTouching()
	/// <summary>
	/// True while the left mouse button is held, or while the first touch is in Began or Moved. A
	/// resting finger reports Stationary and so returns false. Only touch index 0 is examined.
	/// </summary>
	public static bool IsTouching()
	{
		if(Input.GetMouseButton(0))
		{
			return true;
		}
		else if(Input.touchCount > 0)
		{
			if(Input.GetTouch(0).phase == TouchPhase.Moved)
			{
				return true;
			}
			else if(Input.GetTouch(0).phase == TouchPhase.Began)
			{
				return true;
			}
		}
		
		return false;
	}
	#endregion

	#region static bool IsTouchEnd()
	/// <summary>
	/// True on the frame the left mouse button is released, or while the first touch is in the
	/// Ended phase. A Canceled touch is not treated as an end.
	/// </summary>
	public static bool IsTouchEnd()
	{
		if(Input.GetMouseButtonUp(0))
		{
			return true;
		}
		else if( Input.touchCount > 0)
		{
			if(Input.GetTouch(0).phase == TouchPhase.Ended)
			{
				return true;
			}
		}
		
		return false;
	}
	#endregion

	#region static bool IsObjectInMainCamera()
	/// <summary>
	/// Converts the object's pivot to Camera.main viewport coordinates, where 0..1 on x and y spans
	/// the view; the edges count as inside. Only the pivot is tested, so a large object whose pivot
	/// is just off-screen is reported as outside.
	/// </summary>
	public static bool IsObjectInMainCamera(Transform obj)
	{
		Vector3 posVC = Camera.main.WorldToViewportPoint(obj.position);
		if( posVC.x < 0 || posVC.x > 1 ||
		    posVC.y < 0 || posVC.y > 1)
		{
			return false;
		}
		return true;
	}
	#endregion
	
	//For Xls
	#region  static AttackType GetBattleType(int seq = 0 )
	public static ATTACK_TYPE GetBattleType(int seq)
	{
		// Reads the type column of the soul_base row seq and casts it straight to ATTACK_TYPE. C#
		// does not range-check this cast, so a value with no matching member passes through as an
		// unnamed enum value.
		int type = DB.GetInt(DF.TABLE.DB_soul_base, DB_soul_base.type, seq);
		return (ATTACK_TYPE)type;
	}
	#endregion

    #region static Texture2D LoadNonUnitIcon(category, filename) - Arcane, Event, Item, SoulPiece, Type
    /// <summary>
    /// Builds "ui/image/icon/&lt;category&gt;/" and loads filename there. For example ("Item", "x")
    /// looks in "ui/image/icon/Item/". A null or empty category loads straight from
    /// "ui/image/icon/". The shared "empty_icon" placeholder replaces a missing texture only when
    /// isNullEmptyMark is true; otherwise null is returned.
    /// </summary>
    public static Texture2D LoadNonUnitIcon(string category, string filename, bool isNullEmptyMark = false)
    {
        StringBuilder path = new StringBuilder();
        path.Append("ui/image/icon/");
        if (!string.IsNullOrEmpty(category))
        {
            path.Append(category);
            path.Append("/");
        }
        
        Texture2D icon = Util.LoadTexture(filename, path.ToString());
        if (icon == null && isNullEmptyMark)
        {
            Debug.LogWarning("IconTexture가 null입니다. 샘플로 대체합니다");
            icon = Util.LoadTexture("empty_icon", "ui/image/");
        }
        return icon;
    }
    #endregion

    #region static Texture2D LoadActiveSkillIcon(soulID, skillNumber)
    /// <summary>
    /// The folder is "ui/image/icon/Skill_&lt;color&gt;/", with color from GetPropColor(soulID);
    /// soulID 0 or below gives "Skill_/". The file name is read from the active skill row soulID +
    /// skillNumber, for example 1230 + 2 reads row 1232. There is no placeholder fallback, so a
    /// missing icon returns null.
    /// </summary>
    public static Texture2D LoadActiveSkillIcon(int soulID, int skillNumber)
	{
        StringBuilder path = new StringBuilder();
        path.Append("ui/image/icon/");
        path.Append("Skill_");
        path.Append(GetPropColor(soulID));
        path.Append("/");

        string filename = DB.GetString(TABLE.DB_skill_active, DB_skill_active.skill_icon, soulID + skillNumber);
        return LoadTexture(filename, path.ToString());
	}
	#endregion
	
	#region static Texture2D LoadPassiveSkillIcon(passiveSkillID)
	/// <summary>
	/// Passive icons share one folder. The file name comes from the passive skill row, and a
	/// missing texture returns null.
	/// </summary>
	public static Texture2D LoadPassiveSkillIcon(int passiveSkillID)
	{
        string filename = DB.GetString(TABLE.DB_skill_passive, DB_skill_passive.passive_icon, passiveSkillID);
		return LoadTexture(filename, "ui/image/icon/Passive/");
	}
	#endregion

	#region static int GetSkillCost(soulID, skillNumber)
	/// <summary>
	/// The cost column packs a type code in the hundreds and the amount in the last two digits.
	/// Example: a stored 215 gives a cost of 15, and GetSkillCostType reads the type from the same
	/// value.
	/// </summary>
	public static int GetSkillCost(int soulID, int skillNumber)
	{
		int cost = DB.GetInt(TABLE.DB_skill_active, DB_skill_active.cost, soulID + skillNumber) % 100;
		return cost;
	}
	#endregion
	#region SKILL_COST_TYPE GetSkillCostType(int soulID, int skillNumber)
	/// <summary>
	/// Removes the last two digits and keeps the hundreds. Example: 215 - 15 = 200, giving MANA;
	/// 115 gives 100, POWER. Any other remainder, such as 300 or 1200, gives NONE.
	/// </summary>
	public static SKILL_COST_TYPE GetSkillCostType(int soulID, int skillNumber)
	{
		int cost = DB.GetInt(TABLE.DB_skill_active, DB_skill_active.cost, soulID + skillNumber);
		cost -= (cost % 100);
		
		switch(cost)
		{
		case 100: return SKILL_COST_TYPE.POWER;
		case 200: return SKILL_COST_TYPE.MANA;
		default: return SKILL_COST_TYPE.NONE;
		}
	}
	#endregion
	
	#region static Texture2D LoadEquipmentIcon(int seq)
	/// <summary>
	/// Sequence 0 or below returns null without loading. Otherwise the folder is
	/// "ui/image/icon/Equip_&lt;slot enum name&gt;/", with the slot found by item ID. The file name
	/// comes from the equipment row, and a missing texture is replaced by the "empty_icon"
	/// placeholder.
	/// </summary>
	public static Texture2D LoadEquipmentIcon(int seq)
	{
		if (seq > 0)
		{
			EquipmentSlot equipSlot = EquipmentData.GetEquipSlotByItemId(seq);
            StringBuilder path = new StringBuilder();
            path.Append("ui/image/icon/");
            path.Append("Equip_");
            path.Append(equipSlot.ToString());
            path.Append("/");

            string filename = DB.GetString(TABLE.DB_equipment, DB_equipment.file_name, seq);
            Texture2D icon = Util.LoadTexture(filename, path.ToString());
            if (icon == null)
            {
                Debug.LogWarning("IconTexture가 null입니다. 샘플로 대체합니다");
                icon = Util.LoadTexture("empty_icon", "ui/image/");
            }
            return icon;
		}
		
		return null;
	}
	#endregion
	
	#region static Texture2D LoadUnitIcon(int promotionID)
	/// <summary>
	/// Promotion ID 0 or below returns null. Otherwise the soul ID from the promotion row picks the
	/// color folder, and the icon file is "icon_" plus the promotion's file name. A missing texture
	/// falls back to "empty_icon".
	/// </summary>
	public static Texture2D LoadUnitIcon(int promotionID)
	{
		if (promotionID > 0)
		{
			int soulID = DB.GetSoulPromotion<int>(DB_soul_promotion.soul_id, promotionID);

            StringBuilder path = new StringBuilder();
            path.Append("ui/image/icon/");
            path.Append(GetPropColor(soulID));
            path.Append("/");
            
			StringBuilder iconName = new StringBuilder();
			iconName.Append("icon_");
			iconName.Append(DB.GetSoulPromotion<string>(DB_soul_promotion.filename, promotionID));
			
			Texture2D icon = Util.LoadTexture(iconName.ToString(), path.ToString());
			if (icon == null)
			{
				Debug.LogWarning("IconTexture가 null입니다. 샘플로 대체합니다");
				icon = Util.LoadTexture("empty_icon", "ui/image/");
			}
			return icon;
		}
		
		return null;
	}
    #endregion

    #region static Texture2D LoadTowerIcon(int promotionID, bool size_big = true)
    /// <summary>
    /// Looks up the tower promotion's file name and hands it to the string overload. Promotion ID 0
    /// or below returns null.
    /// </summary>
    public static Texture2D LoadTowerIcon(int promotionID, bool size_big = true)
	{
		if (promotionID > 0)
		{
            string fileName = DB.GetTowerPromotion<string>(DB_tower_promotion.filename, promotionID);
			return LoadTowerIcon(fileName, size_big);
		}
		return null;
	}

    /// <summary>
    /// The "_s" suffix goes on before the "icon_" prefix, so "abc" with size_big false loads
    /// "icon_abc_s" from "ui/image/icon/". A missing texture falls back to "empty_icon".
    /// </summary>
    public static Texture2D LoadTowerIcon(string fileName, bool size_big = true)
    {
        if (!size_big)
		{
			fileName += "_s";
		}
		
		Texture2D icon = Util.LoadTexture("icon_" + fileName, "ui/image/icon/");
		if (icon == null)
		{
			Debug.LogWarning("IconTexture가 null입니다. 샘플로 대체합니다");
			icon = Util.LoadTexture("empty_icon", "ui/image/");
		}
		return icon;
	}
    #endregion

    #region static Texture2D LoadHeroIcon(int promotionID, bool lobbyIcon = false)
    /// <summary>
    /// Uses the first two underscore-separated parts of the promotion file name, then appends "_q"
    /// for lobby icons or "_f" otherwise. Example: "a_b_c" gives "icon_a_b_f". The name must
    /// contain at least one underscore, because fileName[1] is read. Unlike most icon loaders there
    /// is no placeholder, so a missing texture returns null after a warning.
    /// </summary>
    public static Texture2D LoadHeroIcon(int promotionID, bool lobbyIcon = false)
	{
		if (promotionID > 0)
		{
            string baseFileName = DB.GetSoulPromotion<string>(DB_soul_promotion.filename, promotionID);
			// A null or empty file name ends here with a warning and a null result, before Split
			// is reached.
			if (baseFileName == null || baseFileName == string.Empty || baseFileName.Length <= 0)
			{
				Debug.LogWarning("baseFileName이 비어있습니다");
				return null;
			}
			
            string[] fileName = baseFileName.Split('_');
			StringBuilder iconFileName = new StringBuilder();
			iconFileName.Append("icon_");
			iconFileName.Append(fileName[0]);
			iconFileName.Append("_");
			iconFileName.Append(fileName[1]);
			iconFileName.Append(lobbyIcon ? "_q" : "_f");
			
			Texture2D icon = Util.LoadTexture(iconFileName.ToString(), "ui/image/icon/Hero/");
			if (icon == null)
			{
				Debug.LogWarning("IconTexture가 null입니다");
			}
			return icon;
		}
		
		return null;
	}
    #endregion

    #region static GameObject LoadIllust(int promotionID)
    /// <summary>
    /// Builds "illust_" plus the promotion file name and passes it to the string overload, which
    /// picks the illustration subfolder from markers in that name.
    /// </summary>
    public static GameObject LoadHeroIllust(int promotionID)
	{
        if (promotionID > 0)
		{
            StringBuilder sb = new StringBuilder();
            sb.Append("illust_");
            sb.Append(DB.GetSoulPromotion<string>(DB_soul_promotion.filename, promotionID));
            
            string filename = sb.ToString();
            return LoadHeroIllust(filename);
        }
        return null;
	}

    /// <summary>
    /// GetDialogueIllustProperty returns a subfolder such as "Illust_Red/", or an empty string when
    /// no marker matches; in that case the prefab is looked up in the base path itself. The
    /// instantiated copy is returned, or null after an error log.
    /// </summary>
    public static GameObject LoadHeroIllust(string fileName, string path = "ui/prefabs/DialogueCharacter/")
    {
        string property = Util.GetDialogueIllustProperty(fileName);
        return CreateCharacterIllust(fileName, path + property);
	}
    #endregion

    #region static Texture2D LoadContentsImage(string fileName)
    /// <summary>
    /// Lobby content images come from "ui/image/lobby/". A missing image is replaced by the icon
    /// placeholder.
    /// </summary>
    public static Texture2D LoadContentsImage(string fileName)
	{
		Texture2D illust = Util.LoadTexture(fileName, "ui/image/lobby/");
		if (illust == null)
		{
			Debug.LogWarning("IllustTexture가 null입니다. 샘플로 대체합니다");
			illust = Util.LoadTexture("empty_icon", "ui/image/");
		}
		return illust;
	}
    #endregion

    #region static Texture2D LoadShopItemIcon(string fileName)
    /// <summary>
    /// Shop icons come from "ui/image/icon/Shop/" and fall back to "empty_icon".
    /// </summary>
    public static Texture2D LoadShopItemIcon(string fileName)
    {
        Texture2D icon = Util.LoadTexture(fileName, "ui/image/icon/Shop/");
        if (icon == null)
        {
            Debug.LogWarning("IconTexture가 null입니다. 샘플로 대체합니다");
            icon = Util.LoadTexture("empty_icon", "ui/image/");
        }
        return icon;
    }
    #endregion

    #region static Texture2D LoadBackgroundImage(string fileName, string path)
    /// <summary>
    /// Loads from whatever folder the caller gives and has no placeholder, so a missing background
    /// comes back as null.
    /// </summary>
    public static Texture2D LoadBackgroundImage(string fileName, string path)
	{
        Texture2D backgroundImage = Util.LoadTexture(fileName, path);
		if(backgroundImage == null)
		{
            backgroundImage = null;
		}
        return backgroundImage;
	}
    #endregion


    #region static Texture2D LoadItemInfoIcon(int itemInfoID)
    /// <summary>
    /// Returns null for ID 0 or below. Otherwise the item_type string is parsed upper-cased into
    /// ITEM_INFO_TYPE, and the type decides how the content column is read. For SOUL and TOWER,
    /// content becomes a promotion ID; for EQUIPMENT, it is the equipment ID; the remaining types
    /// use the item_icon file name with a category folder. An unrecognized type string parses to
    /// the enum's zero value and goes to whichever case matches that value.
    /// </summary>
    public static Texture2D LoadItemInfoIcon(int itemInfoID)
	{
		Texture2D icon = null;
		
		if (itemInfoID > 0)
		{
            ITEM_INFO_TYPE itemInfoType = GetEnumType<ITEM_INFO_TYPE>(DB.GetString(TABLE.DB_item_info, DB_item_info.item_type, itemInfoID));
            int content = DB.GetInt(TABLE.DB_item_info, DB_item_info.content, itemInfoID);
            string fileName = DB.GetString(TABLE.DB_item_info, DB_item_info.item_icon, itemInfoID, true);

			switch (itemInfoType)
			{
				case ITEM_INFO_TYPE.SOUL:
                    // Converts content to its base index and adds one to get the promotion ID
                    // passed to the unit icon loader. The tower case below does the same.
                    icon = Util.LoadUnitIcon(CardData.GetBaseIndex(content) + 1);
					break;

				case ITEM_INFO_TYPE.EQUIPMENT:
					icon = Util.LoadEquipmentIcon(content);
					break;

                case ITEM_INFO_TYPE.TOWER:
                    icon = Util.LoadTowerIcon(CardData.GetBaseIndex(content) + 1, true);
                    break;
                    
                case ITEM_INFO_TYPE.SOULPIECE:
                    icon = LoadNonUnitIcon("SoulPiece", fileName, true);
                    break;

                case ITEM_INFO_TYPE.DECORATE:
                    icon = LoadNonUnitIcon("Event", fileName, true);
                    break;

				default:
                    // Every type not listed above shares the "Item" icon folder and gets the
                    // placeholder when the file is missing.
                    icon = LoadNonUnitIcon("Item", fileName, true);
					break;
			}
		}
		return icon;
	}
	#endregion

    #region static Texture2D LoadPropertyIcon(SoulProperty property)
    /// <summary>
    /// Maps each SoulProperty to a fixed material icon in the "Type" folder. A value outside the
    /// six listed leaves fileName null, which is then passed to LoadNonUnitIcon with the
    /// placeholder fallback on.
    /// </summary>
    public static Texture2D LoadPropertyIcon(SoulProperty property)
    {
        string fileName = null;
        switch (property)
        {
            case SoulProperty.WHITE:    fileName = "icon_cw_material"; break;
            case SoulProperty.DARK:     fileName = "icon_cd_material"; break;
            case SoulProperty.GREEN:    fileName = "icon_cg_material"; break;
            case SoulProperty.BLUE:     fileName = "icon_cb_material"; break;
            case SoulProperty.RED:      fileName = "icon_cr_material"; break;
            case SoulProperty.FREE:     fileName = "icon_cm_material"; break;
        }
        return LoadNonUnitIcon("Type", fileName, true);
    }
    #endregion

    #region static PROPERTY_COLOR GetPropColor_Enum(Int)
    /// <summary>
    /// IDs 0 or below log an error and give None. Otherwise the last digit is cleared and the
    /// property column of that soul_base row decides the color. Values 1 to 6 map in order to
    /// White, Dark, Green, Blue, Red and Free; anything else gives None.
    /// </summary>
    public static PROPERTY_COLOR GetPropColor_Enum(int index)
    {
        if (index <= 0)
        {
            Debug.LogError("Invalid property index : " + index);
            return PROPERTY_COLOR.None;
        }
        // Example: 1234 becomes 1234 - 4 = 1230, so every promotion sharing the first digits reads
        // the same base row.
        index -= (index % 10);

        int property = DB.GetInt(TABLE.DB_soul_base, DB_soul_base.property, index);
        switch (property)
        {
            case 1: return PROPERTY_COLOR.White;
            case 2: return PROPERTY_COLOR.Dark;
            case 3: return PROPERTY_COLOR.Green;
            case 4: return PROPERTY_COLOR.Blue;
            case 5: return PROPERTY_COLOR.Red;
            case 6: return PROPERTY_COLOR.Free;
            default: return PROPERTY_COLOR.None;
        }
    }
    #endregion

    #region static string GetPropColor(Int)
    /// <summary>
    /// With the default propColor of -1, the color enum's name comes from the table, for example
    /// "Red"; an index of 0 or below gives null. Any other propColor skips the table: 10 gives
    /// "npc", and any other value gives null. The result is used as a folder name in Spine and icon
    /// paths.
    /// </summary>
    public static string GetPropColor(int index, int propColor = -1)
    {
        string color = null;
        if (propColor == -1)
        {
            if (index > 0)
            {
                PROPERTY_COLOR type = GetPropColor_Enum(index);
                color = type.ToString();
            }
        }
        else
        {
            switch (propColor)
            {
                case 10: color = "npc"; break;
            }
        }
        return color;
    }
    #endregion

    #region public static string GetCharacterName(bool isTower, int seq)
    /// <summary>
    /// Tower and soul promotions keep their file names in different tables. The same promotion ID
    /// can therefore name different prefabs depending on isTower.
    /// </summary>
    public static string GetCharacterName(bool isTower, int promotionID)
    {
        if (isTower)
        {
            return DB.GetTowerPromotion<string>(DB_tower_promotion.filename, promotionID);
        }
        else
        {
            return DB.GetSoulPromotion<string>(DB_soul_promotion.filename, promotionID);
        }
    }
    #endregion

    #region static string GetCharacterPath(bool isTower, int seq)
    /// <summary>
    /// The tower flag is checked first, so towers ignore seq. For souls, a seq above 9000 uses the
    /// Boss folder; 9001 goes there, while 9000 and below use "SpinePrefabs/&lt;color&gt;/" from
    /// the soul's property.
    /// </summary>
    public static string GetCharacterPath(bool isTower, int seq)
    {
        if (isTower)
        {
            return "SpinePrefabs/Tower/";
        }
        if (9000 < seq)
        {
            return "SpinePrefabs/Boss/";
        }
        else
        {
            return ("SpinePrefabs/" + Util.GetPropColor(seq) + "/");
        }
    }
    #endregion

    #region static GetDialogueIllustProperty(name)
    /// <summary>
    /// Case-insensitive substring checks in a fixed order, and the first hit wins. A name
    /// containing both "_cb_" and "_cr_" therefore resolves to Illust_Blue/. Names with "_cm_" are
    /// then sorted by a color word; for example "x_cm_angel_1" gives Illust_White/. A null name
    /// throws at the first IndexOf, and an unmatched name returns an empty string so callers fall
    /// back to the base folder.
    /// </summary>
    public static string GetDialogueIllustProperty(string name)
    {
        if (0 <= name.IndexOf("_cb_", StringComparison.OrdinalIgnoreCase))
        {
            return "Illust_Blue/";
        }
        if (0 <= name.IndexOf("_cd_", StringComparison.OrdinalIgnoreCase))
        {
            return "Illust_Dark/";
        }
        if (0 <= name.IndexOf("_cg_", StringComparison.OrdinalIgnoreCase))
        {
            return "Illust_Green/";
        }
        if (0 <= name.IndexOf("_ch_", StringComparison.OrdinalIgnoreCase))
        {
            return "Illust_Hero/";
        }
        if (0 <= name.IndexOf("_npc_", StringComparison.OrdinalIgnoreCase))
        {
            return "Illust_NPC/";
        }
        if (0 <= name.IndexOf("_obj_", StringComparison.OrdinalIgnoreCase))
        {
            return "Illust_Object/";
        }
        if (0 <= name.IndexOf("_cr_", StringComparison.OrdinalIgnoreCase))
        {
            return "Illust_Red/";
        }
        if (0 <= name.IndexOf("_cw_", StringComparison.OrdinalIgnoreCase))
        {
            return "Illust_White/";
        }

        // cm
        if (0 <= name.IndexOf("_cm_", StringComparison.OrdinalIgnoreCase))
        {
            if (0 <= name.IndexOf("_blue", StringComparison.OrdinalIgnoreCase))
            {
                return "Illust_Blue/";
            }
            if ((0 <= name.IndexOf("_dark", StringComparison.OrdinalIgnoreCase)) ||
                (0 <= name.IndexOf("_black", StringComparison.OrdinalIgnoreCase)))
            {
                return "Illust_Dark/";
            }
            if (0 <= name.IndexOf("_green", StringComparison.OrdinalIgnoreCase))
            {
                return "Illust_Green/";
            }
            if (0 <= name.IndexOf("_red", StringComparison.OrdinalIgnoreCase))
            {
                return "Illust_Red/";
            }
            if ((0 <= name.IndexOf("_white", StringComparison.OrdinalIgnoreCase)) ||
                (0 <= name.IndexOf("_angel", StringComparison.OrdinalIgnoreCase)))
            {
                return "Illust_White/";
            }
        }

        return string.Empty;
    }
    #endregion

    #region GetNumberString(int number)
    /// <summary>
    /// The "N0" format rounds to a whole number and adds the current culture's group separators; in
    /// an en-US culture 1234567 becomes "1,234,567".
    /// </summary>
    public static string GetNumberCommaString(Int64 value)
	{
        return value.ToString("N0");
	}
    #endregion

    #region GetEnhanceString(int enhance)
    /// <summary>
    /// Extension method on int. Example: 3 gives "+3". Zero or negative gives null, so a label
    /// shows nothing for an unenhanced item.
    /// </summary>
    public static string GetEnhanceString(this int enhance)
	{
		return (enhance > 0 ? "+" + enhance : null);
	}
    #endregion

    #region GetDiffStatusString(float diffValue)
    /// <summary>
    /// Rounds to the nearest int with Mathf.RoundToInt, formats it with separators and wraps it.
    /// Example: 1234.6f gives "(+1,235)".
    /// </summary>
    public static string GetDiffStatusString(float diffValue)
	{
		return ("(+" + GetNumberCommaString(Mathf.RoundToInt(diffValue)) + ")");
	}
    #endregion
	
	#region static Vector3 GetUnitZ(Vector3 pos)
	/// <summary>
	/// Copies y into z on a local copy of the struct; for example (1, 2, 0) becomes (1, 2, 2). x
	/// and y stay unchanged, and the caller's vector is not modified.
	/// </summary>
	public static Vector3 GetUnitZ(Vector3 pos)
    {
        pos.z = pos.y;
        return pos;
    }
    #endregion

    #region static T GetEnumType<T>(enumStr, isUpper = true)
    //!!return type이 T일 경우 null 리턴이 불가능합니다
    //코드 밖에서 테이블에서 꺼낸 문자열을 통해 Enum값을 까야하는 경우때문에 static 으로 뚫어놓습니다
    public static T GetEnumType<T>(this string enumStr, bool isUpper = true)
	{
        // Null or empty input returns the enum's zero value. With isUpper, "soul" is looked up as
        // "SOUL". Enum.IsDefined with a string matches member names exactly and case-sensitively,
        // so numeric text such as "3" also ends in the zero value. T must be an enum, or IsDefined
        // throws ArgumentException.
        if (enumStr == null || enumStr == string.Empty)
        {
            return default(T);
        }
        
        if (isUpper)
        {
            enumStr = enumStr.ToUpper();
        }
        if (Enum.IsDefined(typeof(T), enumStr) == false)
        {
            Debug.Log("Util.GetEnumType - 문자열이 지정된 EnumType에 존재하지 않습니다 / EnumStr : " + enumStr);
            return default(T);
        }

		return (T)Enum.Parse(typeof(T), enumStr);
	}
    #endregion

    //Find PageObejct Framework Class
    static public T GetPanelComponent<T>(string panelName) where T : Component
    {
        // The panel name is passed for both GetPanel arguments. The component is searched on the
        // panel's own GameObject first, then among its children. A missing panel or component
        // gives null, so every dialog helper below checks for null before using the page.
        sgs_Panel panel = sgs_PanelManager.GetPanel(panelName, panelName);
        if (panel != null)
        {
            T _component = panel.GetComponent<T>();
            if (_component == null)
            {
                _component = panel.GetComponentInChildren<T>();
            }

            return _component;
        }
        return null;
    }

    #region static bool IsAlive(unit)
    /// <summary>
    /// False for a null object, for an object without a Unit component, or when that unit's DEATH
    /// flag is set.
    /// </summary>
    public static bool IsAlive(GameObject unit_object)
    {
        if (unit_object != null)
        {
            Unit unit = unit_object.GetComponent<Unit>();
            if (unit != null)
            {
                return !unit.DEATH;
            }
        }
        return false;
    }

    /// <summary>
    /// Same rule as the GameObject overload, without the component lookup.
    /// </summary>
    public static bool IsAlive(Unit unit)
    {
        if (unit != null && !unit.DEATH)
        {
            return true;
        }
        return false;
    }
    #endregion

    #region static string GetGridItemName(string name, int index)
    /// <summary>
    /// Zero-pads the index to two digits. Example: ("UI_hero_kind", 3) gives "UI_hero_kind_03", and
    /// 12 gives "UI_hero_kind_12". GetTribeString builds its localization keys this way.
    /// </summary>
    public static string GetGridItemName(string name, int index)
    {
        return (index < 10 ? name + "_0" : name + "_") + index;
    }
    #endregion

    #region static DROP_ITEM_ID_TYPE GetItemType(int seq)
    /// <summary>
    /// Passes false for isUpper, so the type string in the item_base table must match a
    /// DROP_ITEM_ID_TYPE member name exactly, case included.
    /// </summary>
    public static DROP_ITEM_ID_TYPE GetItemType(int seq)
    {
        return GetEnumType<DROP_ITEM_ID_TYPE>(DB.GetString(TABLE.DB_item_base, DB_item_base.type, seq), false);
    }
    #endregion

    #region Element / Job / Tribe strings
    /// <summary>
    /// Element codes 1 to 6 map to attribute keys. Any other code passes an empty key to the
    /// localization lookup.
    /// </summary>
    public static string GetElementString(int element)
    {
        string key = string.Empty;
        switch (element)
        {
            case 1: key = "SYS_hero_attribute_01"; break;
            case 2: key = "SYS_hero_attribute_02"; break;
            case 3: key = "SYS_hero_attribute_03"; break;
            case 4: key = "SYS_hero_attribute_04"; break;
            case 5: key = "SYS_hero_attribute_05"; break;
            case 6: key = "SYS_hero_attribute_06"; break;
        }
        return LocalizationManager.Instance.GetString(key);
    }

    /// <summary>
    /// Uses the same element numbering as GetElementString. Unknown codes give an empty sprite
    /// name.
    /// </summary>
    public static string GetElementSpriteName(int element)
    {
        string spriteName = string.Empty;
        switch (element)
        {
            case 1: spriteName = "icon_white"; break;
            case 2: spriteName = "icon_dark"; break;
            case 3: spriteName = "icon_green"; break;
            case 4: spriteName = "icon_blue"; break;
            case 5: spriteName = "icon_red"; break;
            case 6: spriteName = "icon_free"; break;
        }
        return spriteName;
    }

    /// <summary>
    /// The "_s" suffix is added even when the element was unknown, giving just "_s".
    /// </summary>
    public static string GetElementBackgroundName(int element, bool isSmall = false)
    {
        string backgroundName = string.Empty;
        switch (element)
        {
            case 1: backgroundName = "bg_reception_01"; break;
            case 2: backgroundName = "bg_ruinforest_01"; break;
            case 3: backgroundName = "bg_natureforest_01"; break;
            case 4: backgroundName = "bg_createlake_01"; break;
            case 5: backgroundName = "bg_volcano_01"; break;
            case 6: backgroundName = "bg_magicforest_01"; break;
        }
        if (isSmall)
        {
            backgroundName += "_s";
        }
        return backgroundName;
    }

    /// <summary>
    /// The job column is read and one is subtracted before the cast, so a stored value is one
    /// greater than the SoulJob value it names. A job outside the five cases leaves an empty key.
    /// </summary>
    public static string GetJobString(int baseID)
    {
        SoulJob job = (SoulJob)(DB.GetInt(TABLE.DB_soul_base, DB_soul_base.job, baseID) - 1);
        string key = string.Empty;
        switch (job)
        {
            case SoulJob.Tanker:    key = "SYS_hero_type_01"; break;
            case SoulJob.Melee:     key = "SYS_hero_type_02"; break;
            case SoulJob.Ranged:    key = "SYS_hero_type_03"; break;
            case SoulJob.Supporter: key = "SYS_hero_type_04"; break;
            case SoulJob.Material:  key = "SYS_hero_type_05"; break;
        }
        return LocalizationManager.Instance.GetString(key);
    }

    /// <summary>
    /// Material jobs return a single fixed sprite at once. Other jobs join a job word with a type
    /// suffix, the type column also decremented by one; for example "melee" + "_physical_type"
    /// gives "melee_physical_type". An unknown job or type leaves that part empty.
    /// </summary>
    public static string GetTypeSpriteName(int baseID)
    {
        SoulJob job = (SoulJob)(DB.GetInt(TABLE.DB_soul_base, DB_soul_base.job, baseID) - 1);
        string jobName = string.Empty;
        switch (job)
        {
            case SoulJob.Tanker:    jobName = "defence"; break;
            case SoulJob.Melee:     jobName = "melee"; break;
            case SoulJob.Ranged:    jobName = "range"; break;
            case SoulJob.Supporter: jobName = "support"; break;
            case SoulJob.Material:  return "icon_type_material";
        }

        SoulType type = (SoulType)(DB.GetInt(TABLE.DB_soul_base, DB_soul_base.type, baseID) - 1);
        string typeName = string.Empty;
        switch (type)
        {
            case SoulType.Physical:  typeName = "_physical_type"; break;
            case SoulType.Magical:   typeName = "_magical_type"; break;
            case SoulType.MultiFunc: typeName = "_multifunc_type"; break;
        }
        return jobName + typeName;
    }

    /// <summary>
    /// The kind column becomes a padded key, so kind 3 looks up "UI_hero_kind_03".
    /// GetTribeExplainString below uses the same numbering with the guide key.
    /// </summary>
    public static string GetTribeString(int baseID)
    {
        int kind = DB.GetInt(TABLE.DB_soul_base, DB_soul_base.kind, baseID);
        return LocalizationManager.Instance.GetString(GetGridItemName("UI_hero_kind", kind));
    }

    public static string GetTribeExplainString(int baseID)
    {
        int kind = DB.GetInt(TABLE.DB_soul_base, DB_soul_base.kind, baseID);
        return LocalizationManager.Instance.GetString(GetGridItemName("UI_hero_kindguide", kind));
    }
    #endregion

    #region Star / Rating sprite names
    /// <summary>
    /// The "_P" part is added only when promotionRating is above 1. Example: (5, 2) gives
    /// "RatingStar5_P2", while (5, 0) and (5, 1) both give "RatingStar5".
    /// </summary>
    public static string GetBigStarSpriteName(int evolutionRating, int promotionRating = 0)
    {
        if (promotionRating > 1)
        {
            return "RatingStar" + evolutionRating.ToString() + "_P" + promotionRating.ToString();
        }
        return "RatingStar" + evolutionRating.ToString();
    }

    /// <summary>
    /// Same naming rule as GetBigStarSpriteName, with the "CardStar" prefix.
    /// </summary>
    public static string GetIconStarSpriteName(int evolutionRating, int promotionRating = 0)
    {
        if (promotionRating > 1)
        {
            return "CardStar" + evolutionRating.ToString() + "_P" + promotionRating.ToString();
        }
        return "CardStar" + evolutionRating.ToString();
    }

    /// <summary>
    /// Ratings 1 to 6 map to frame sprites; any other rating gives null.
    /// </summary>
    public static string GetEquipmentRatingFrameName(int equipmentRating)
    {
        string frameName = null;
        switch (equipmentRating)
        {
            case 1: frameName = "RatingFrame1"; break;
            case 2: frameName = "RatingFrame2"; break;
            case 3: frameName = "RatingFrame3"; break;
            case 4: frameName = "RatingFrame4"; break;
            case 5: frameName = "RatingFrame5"; break;
            case 6: frameName = "RatingFrame6"; break;
        }
        return frameName;
    }
    #endregion

    #region League
    /// <summary>
    /// Each LeagueType maps to a fixed sprite name; unlisted values give an empty string.
    /// </summary>
    public static string GetLeagueSpriteName(LeagueType type)
    {
        string spriteName = string.Empty;
        switch (type)
        {
            case LeagueType.Bronze:   spriteName = "Rating_bronze"; break;
            case LeagueType.Silver:   spriteName = "Rating_silver"; break;
            case LeagueType.Gold:     spriteName = "Rating_gold"; break;
            case LeagueType.Platinum: spriteName = "Rating_platinum"; break;
            case LeagueType.Diamond:  spriteName = "Rating_diamond"; break;
            case LeagueType.Champion: spriteName = "Rating_champion"; break;
            case LeagueType.Master:   spriteName = "Rating_master"; break;
        }
        return spriteName;
    }

    /// <summary>
    /// Uses the same league order as GetLeagueSpriteName, mapped to rank keys 01 to 07.
    /// </summary>
    public static string GetLeagueName(LeagueType type)
    {
        string key = string.Empty;
        switch (type)
        {
            case LeagueType.Bronze:   key = "SYS_arena_rank_01"; break;
            case LeagueType.Silver:   key = "SYS_arena_rank_02"; break;
            case LeagueType.Gold:     key = "SYS_arena_rank_03"; break;
            case LeagueType.Platinum: key = "SYS_arena_rank_04"; break;
            case LeagueType.Diamond:  key = "SYS_arena_rank_05"; break;
            case LeagueType.Champion: key = "SYS_arena_rank_06"; break;
            case LeagueType.Master:   key = "SYS_arena_rank_07"; break;
        }
        return LocalizationManager.Instance.GetString(key);
    }
    #endregion

    #region Equipment
    /// <summary>
    /// Six equipment slots map to localization keys; any other slot passes an empty key.
    /// </summary>
    public static string GetEquipmentString(EquipmentSlot slot)
    {
        string key = string.Empty;
        switch (slot)
        {
            case EquipmentSlot.Weapon:    key = "SYS_hero_equipment_01"; break;
            case EquipmentSlot.Helmet:    key = "SYS_hero_equipment_02"; break;
            case EquipmentSlot.Armor:     key = "SYS_hero_equipment_03"; break;
            case EquipmentSlot.Secondary:    key = "SYS_hero_equipment_04"; break;
            case EquipmentSlot.Boots:     key = "SYS_hero_equipment_05"; break;
            case EquipmentSlot.Accessory: key = "SYS_hero_equipment_06"; break;
        }
        return LocalizationManager.Instance.GetString(key);
    }

    /// <summary>
    /// Wraps the localized equipment name in a color tag chosen by rating and ends with "[ffffff]".
    /// A rating outside 1 to 6 leaves color null; null concatenates as nothing, so the name gets
    /// only the closing tag.
    /// </summary>
    public static string GetEquipmentName(int refIndex)
    {
        string color = null;
        int rating = DB.GetInt(TABLE.DB_equipment, DB_equipment.rating, refIndex);
        switch (rating)
        {
            case 1: color = "[ffffff]"; break;
            case 2: color = "[64d11b]"; break;
            case 3: color = "[24b9ff]"; break;
            case 4: color = "[ce4dff]"; break;
            case 5: color = "[ffbf28]"; break;
            case 6: color = "[ff3f52]"; break;
        }
        return color + DB.GetString(TABLE.DB_equipment, DB_equipment.name, refIndex, true) + "[ffffff]";
    }

    /// <summary>
    /// Enhancement cap by rating: 1 and 2 give 5, 3 gives 10, 4 gives 15, 5 and 6 give 20. Any
    /// other rating gives 0.
    /// </summary>
    public static int GetEquipmentEnhanceLimit(int refIndex)
    {
        int limit = 0;
        int rating = DB.GetInt(TABLE.DB_equipment, DB_equipment.rating, refIndex);
        switch (rating)
        {
            case 1: limit = 5; break;
            case 2: limit = 5; break;
            case 3: limit = 10; break;
            case 4: limit = 15; break;
            case 5: limit = 20; break;
            case 6: limit = 20; break;
        }
        return limit;
    }
    #endregion

    #region Guild
    /// <summary>
    /// Maps the three guild grades to keys. An unlisted grade passes a null key.
    /// </summary>
    public static string GetGuildMemberGradeText(GuildMemberGrade grade)
    {
        string key = null;
        switch (grade)
        {
            case GuildMemberGrade.NormalMember:    key = "UI_guild_member_02"; break;
            case GuildMemberGrade.SubMaster: key = "UI_guild_leader_04"; break;
            case GuildMemberGrade.Master:    key = "UI_guild_leader_03"; break;
        }
        return LocalizationManager.Instance.GetString(key);
    }

    /// <summary>
    /// Each log type has a fixed notice key except LevelUp. LevelUp picks key 09 or 10 by the
    /// player's own current guild level, not by the level in the log. With no guild (an empty UUID)
    /// the key stays null.
    /// </summary>
    public static string GetGuildLogMessage(GuildSystemLog logType)
    {
        string key = null;
        switch (logType)
        {
            case GuildSystemLog.Join:     key = "SYS_guild_chatnotice_01"; break;
            case GuildSystemLog.Leave:    key = "SYS_guild_chatnotice_02"; break;
            case GuildSystemLog.KickOut:     key = "SYS_guild_chatnotice_03"; break;
            case GuildSystemLog.GradeUp:  key = "SYS_guild_chatnotice_04"; break;
            case GuildSystemLog.GradeDown:   key = "SYS_guild_chatnotice_05"; break;
            case GuildSystemLog.GuildMasterAppoint: key = "SYS_guild_chatnotice_06"; break;
            case GuildSystemLog.ChangeNotice:   key = "SYS_guild_chatnotice_07"; break;
            case GuildSystemLog.Contrib:       key = "SYS_guild_chatnotice_08"; break;
            case GuildSystemLog.LevelUp:
                if (App.Instance.m_ownGuildInfo.guildUUID != Guid.Empty)
                {
                    // CalculateGuildLevel gives a value from 1 to 100. Levels 1 to 30 use notice
                    // 09; 31 and above use notice 10.
                    if (CalculateGuildLevel(App.Instance.m_ownGuildInfo.exp) < 31)
                    {
                        key = "SYS_guild_chatnotice_09";
                    }
                    else
                    {
                        key = "SYS_guild_chatnotice_10";
                    }
                }
                break;
        }
        return LocalizationManager.Instance.GetString(key);
    }

    /// <summary>
    /// The localization key is "GuildWar_" followed by the status member name, so renaming a
    /// GuildBattleMatchStatus member changes the key looked up.
    /// </summary>
    public static string GetGuildWarBattleStatusText(GuildBattleMatchStatus status)
    {
        return LocalizationManager.Instance.GetString("GuildWar_" + status.ToString());
    }
    #endregion

    #region GetConnectionChannelName(channel)
    /// <summary>
    /// The channel string is parsed without upper-casing, so it must match an NMChannel member name
    /// exactly. Several channels use a literal key instead of a localized one.
    /// </summary>
    public static string GetConnectionChannelName(string channel)
    {
        NMChannel nmChannel = GetEnumType<NMChannel>(channel, false);
        string key = null;
        switch (nmChannel)
        {
            case NMChannel.EveryFenreto:  key = "EveryFenreto"; break;
            case NMChannel.Facebook:        key = "SYS_sns_facebook_01"; break;
            case NMChannel.Kakao:           key = "Kakao"; break;
            case NMChannel.GooglePlus:      key = "SYS_sns_google_01"; break;
            case NMChannel.AppleGameCenter: key = "SYS_sns_gamecenter_01"; break;
            case NMChannel.Naver:           key = "Naver"; break;
            case NMChannel.QQ:              key = "QQ"; break;
            case NMChannel.WeChat:          key = "WeChat"; break;
            case NMChannel.CO:              key = "CO"; break;
        }
        return LocalizationManager.Instance.GetString(key);
    }
    #endregion

    #region GetDifficultyString(difficulty)
    /// <summary>
    /// Only the first three difficulties have names here; any other level passes a null key.
    /// </summary>
    public static string GetDifficultyString(BattleStageLevel difficulty)
    {
        string key = null;
        switch (difficulty)
        {
            case BattleStageLevel.Easy:  key = "SYS_stage_mode_01"; break;
            case BattleStageLevel.Normal:    key = "SYS_stage_mode_02"; break;
            case BattleStageLevel.Hard: key = "SYS_stage_mode_03"; break;
        }
        return LocalizationManager.Instance.GetString(key);
    }
    #endregion

    #region Guild mark
    /// <summary>
    /// The server packs two digits into one value: the tens become the background and the ones the
    /// pattern. Example: 37 gives background 3 and pattern 7. Zero gives 0 and 0.
    /// </summary>
    public static void GetResultGuildMarkIndex(int serverMarkIndex, out int backgroundIndex, out int patternIndex)
    {
        if (serverMarkIndex == 0)
        {
            backgroundIndex = 0;
            patternIndex = 0;
        }
        else
        {
            backgroundIndex = serverMarkIndex / 10;
            patternIndex = serverMarkIndex % 10;
        }
    }

    /// <summary>
    /// Indexes are zero-based while file names count from 1, so index 0 loads "Guildmark_1".
    /// </summary>
    public static string GetMarkBackgroundFileName(int index)
    {
        return "Guildmark_" + (index + 1);
    }

    /// <summary>
    /// Same offset as the background name: pattern index 0 gives "Guildmark_in_1".
    /// </summary>
    public static string GetMarkPatternFileName(int index)
    {
        return "Guildmark_in_" + (index + 1);
    }
    #endregion

    #region GetUnitStartRatingName(baseID)
    /// <summary>
    /// Base ID 0 or below gives null. Soullist units use rating key 05 whatever their start rating;
    /// other units map start rating 1 to 4 to keys 01 to 04, and anything else passes a null key.
    /// </summary>
    public static string GetUnitStartRatingName(int baseID)
    {
        if (baseID <= 0)
        {
            return null;
        }

        string key = null;
        bool isSoullist = CardData.IsSoullist(baseID);
        if (isSoullist)
        {
            key = "UI_common_rating_05";
        }
        else
        {
            int startRating = TABLE.DB_soul_base.GetInt(DB_soul_base.start_rating, baseID);
            switch (startRating)
            {
                case 1: key = "UI_common_rating_01"; break;
                case 2: key = "UI_common_rating_02"; break;
                case 3: key = "UI_common_rating_03"; break;
                case 4: key = "UI_common_rating_04"; break;
            }
        }
        return LocalizationManager.Instance.GetString(key);
    }
    #endregion

    #region GetDayString(day)
    /// <summary>
    /// The codes are matched literally as the callers pass them; an unmatched string passes a null
    /// key.
    /// </summary>
    public static string GetDayString(string day)
    {
        string key = null;
        switch (day)
        {
            case "mon": key = "UI_week_monday_01"; break;
            case "tus": key = "UI_week_tuesday_01"; break;
            case "wed": key = "UI_week_wednesday_01"; break;
            case "thu": key = "UI_week_thursday_01"; break;
            case "fri": key = "UI_week_friday_01"; break;
            case "sat": key = "UI_week_saturday_01"; break;
            case "sun": key = "UI_week_sunday_01"; break;
        }
        return LocalizationManager.Instance.GetString(key);
    }
    #endregion

    #region GetAlignmentOptionName(option)
    /// <summary>
    /// Each sort option maps to the key of the label shown for it; an unlisted option passes a null
    /// key.
    /// </summary>
    public static string GetAlignmentOptionName(UNIT_ALIGNMENT_OPTION option)
    {
        string key = null;
        switch (option)
        {
            case UNIT_ALIGNMENT_OPTION.Level:           key = "UI_ingame_level_01"; break;
            case UNIT_ALIGNMENT_OPTION.Rating:          key = "SYS_hero_rating_01"; break;
            case UNIT_ALIGNMENT_OPTION.PhysicalAttack:  key = "SYS_hero_stats_01"; break;
            case UNIT_ALIGNMENT_OPTION.MagicalAttack:   key = "SYS_hero_stats_02"; break;
            case UNIT_ALIGNMENT_OPTION.PhysicalDefence: key = "SYS_hero_stats_03"; break;
            case UNIT_ALIGNMENT_OPTION.MagicalDefence:  key = "SYS_hero_stats_04"; break;
            case UNIT_ALIGNMENT_OPTION.Health:          key = "SYS_hero_stats_05"; break;
            case UNIT_ALIGNMENT_OPTION.UnitPower:       key = "UI_teampower_01"; break;
        }
        return LocalizationManager.Instance.GetString(key);
    }
    #endregion

    #region GetHeroBuffText(heroBaseID, buffIdType, buffValType)
    /// <summary>
    /// The buff ID column gives the passive skill whose text is shown. ID 0 or below returns null.
    /// The value is put into {0} only when it is above 0; otherwise the highlighted format text,
    /// with {0} still in it, is returned.
    /// </summary>
    public static string GetHeroBuffText(int heroBaseID, DB_hero buffIdType, DB_hero buffValType)
    {
        string buffText = null;
        int buffID = DB.GetInt(TABLE.DB_hero, buffIdType, heroBaseID);
        if (buffID > 0)
        {
            float buffValue = DB.GetFloat(TABLE.DB_hero, buffValType, heroBaseID);
            buffText = GetPassiveSkillExplainFormat(buffID, true);
            if (buffValue > 0f)
            {
                buffText = string.Format(buffText, GetFloatString(buffValue));
            }
        }
        return buffText;
    }
    #endregion

    #region GetFloatString(value)
    /// <summary>
    /// Chooses "N1" when the part after the decimal point is above 0, for example 1234.5f gives
    /// "1,234.5"; otherwise "N0", for example 3f gives "3". Because the test is value - (int)value
    /// &gt; 0, only positive fractions take the one-decimal format.
    /// </summary>
    public static string GetFloatString(float value)
    {
        return value.ToString(value - (int)value > 0f ? "N1" : "N0");
    }
    #endregion

    #region GetUnitLevelExp(level)
    /// <summary>
    /// Returns the soul_exp column of the DB_exp row keyed by level, minus one.
    /// </summary>
    public static int GetUnitLevelExp(int level)
    {
        return TABLE.DB_exp.GetInt(DB_exp.soul_exp, level) - 1;
    }
    #endregion

    #region GetUnitItemInfoID(baseID)
    /// <summary>
    /// Returns 0 for base ID 0 or below. Otherwise it scans DB_item_info for a SOUL row whose
    /// column 5 equals baseID + startRating. Example: base 1230 with start rating 3 looks for
    /// content 1233. The first match in enumeration order wins, and 0 means no row matched. Columns
    /// 4 and 5 are read by position and are decrypted with DB.GetDecryptionValue.
    /// </summary>
    public static int GetUnitItemInfoID(int baseID)
    {
        if (baseID <= 0)
        {
            return 0;
        }

        int itemInfoID = 0;
        int startRating = TABLE.DB_soul_base.GetInt(DB_soul_base.start_rating, baseID);
        List<KeyValuePair<Int32, object>> itemInfoTable = Enumerable.ToList(DB.GetTable(DF.TABLE.DB_item_info));
        for (int count = itemInfoTable.Count, index = 0; index < count; ++index)
        {
            List<object> row = itemInfoTable[index].Value as List<object>;
            ITEM_INFO_TYPE itemType = GetEnumType<ITEM_INFO_TYPE>(DB.GetDecryptionValue<string>(row[4]));
            if (itemType == ITEM_INFO_TYPE.SOUL && DB.GetDecryptionValue<Int32>(row[5]) == baseID + startRating)
            {
                itemInfoID = itemInfoTable[index].Key;
                break;
            }
        }
        return itemInfoID;
    }
    #endregion

    #region SemicolonParser(rewardListStr)
    /// <summary>
    /// Splits on ';', drops empty entries and converts each piece with Convert.ToInt32. Example:
    /// "1;2;;3" gives [1, 2, 3]. Non-numeric text throws FormatException, and null input throws
    /// when Split is called on it.
    /// </summary>
    public static int[] SemicolonParser(string rewardListStr)
    {
        string[] separator = new string[] { ";" };
        string[] values = rewardListStr.Split(separator, StringSplitOptions.RemoveEmptyEntries);
        int count = values.Length;
        int[] result = new int[count];
        for (int index = 0; index < count; ++index)
        {
            result[index] = Convert.ToInt32(values[index]);
        }
        return result;
    }
    #endregion

    #region public static void SetEffectDir(Unit unit, Transform tr_effect)
    /// <summary>
    /// Orients an effect to match a unit. A null unit returns at once. The flip flag follows the
    /// unit's facing when is_looking_direction is true, and is set for monsters when it is false.
    /// The effect is flipped by Y rotation or by the sign of scale.x: fx_select_flip's mode chooses
    /// when that component is present, particle effects rotate, and anything else is mirrored by
    /// scale.
    /// </summary>
    public static void SetEffectDir(Unit unit, Transform tr_effect, bool is_looking_direction = true)
    {
        if (unit == null)
        {
            return;
        }
        bool is_look_left = unit.IsLookLeft();
        bool is_monster = unit.CompareTag("Monster");
        // Example: facing left with is_looking_direction true flips; a player unit with
        // is_looking_direction false does not flip; a monster with is_looking_direction false
        // flips whichever way it faces.
        bool is_rotation = (is_looking_direction && is_look_left) || (!is_looking_direction && is_monster);

        fx_select_flip flip_component = tr_effect.GetComponent<fx_select_flip>();

        if (flip_component != null)
        {
            // The facing is stored on the component whatever flip mode it uses, so the effect can
            // read it later.
            flip_component.m_characterDirection = (unit.IsLookLeft() ? fx_select_flip.m_characterDirectionEnum.Left : fx_select_flip.m_characterDirectionEnum.Right);

            if (flip_component.m_selectFlipe == fx_select_flip.m_selectFlipeEnum.Rotation)
            {
                tr_effect.rotation = Quaternion.Euler(0, (is_rotation ? 180 : 0), 0);
            }
            else if (flip_component.m_selectFlipe == fx_select_flip.m_selectFlipeEnum.Scale)
            {
                Vector3 scale = tr_effect.localScale;
                if (is_rotation)
                {
                    // The sign is changed only when it disagrees with the wanted direction.
                    // Calling this twice leaves the scale mirrored once rather than undoing it.
                    if (scale.x > 0)
                    {
                        scale.x *= -1;
                    }
                }
                else
                {
                    if (scale.x < 0)
                    {
                        scale.x *= -1;
                    }
                }
                tr_effect.localScale = scale;
            }
        }
        else if (tr_effect.GetComponentInChildren<ParticleSystem>() != null)
        {
            // Particle effects are turned 180 degrees about Y instead of mirrored through negative
            // scale.
            tr_effect.rotation = Quaternion.Euler(0, (is_rotation ? 180 : 0), 0);
        }
        else
        {
            Vector3 scale = tr_effect.localScale;
            if (is_rotation)
            {
                if (scale.x > 0)
                {
                    scale.x *= -1;
                }
            }
            else
            {
                if (scale.x < 0)
                {
                    scale.x *= -1;
                }
            }
            tr_effect.localScale = scale;
        }

        // Monster effects with fx_flip_trans have their position recomputed after the flip,
        // because the flip can change which side the offset should be on.
        fx_flip_trans flip_trans_component = tr_effect.GetComponent<fx_flip_trans>();
        if ((flip_trans_component != null) && is_monster)
        {
            flip_trans_component.UpdatePos();
        }
    }
    #endregion

    #region RepositionObjectInCamera
    /// <summary>
    /// A null camera returns with localPos unchanged. Otherwise localPos is read as a screen point
    /// of cameraObject and turned into a world position. localPos is then replaced by that world
    /// position's screen point under Camera.main, so the caller's vector moves from one camera's
    /// screen space to the other's.
    /// </summary>
    public static void RepositionObjectInCamera(Camera cameraObject, ref Vector3 localPos)
    {
        if (cameraObject == null)
            return;

		Vector3 targetPos = cameraObject.ScreenToWorldPoint(localPos);

     	if (localPos.x < 0) localPos.x = 0;
        if (localPos.x > 1) localPos.x = 1;
        if (localPos.y < 0) localPos.y = 0;
        if (localPos.y > 1) localPos.y = 1;

        localPos = Camera.main.WorldToScreenPoint(targetPos);
    }
    #endregion

    #region GetContentsShow / GetNeedUserLevel
    /// <summary>
    /// Scans the DB_exp rows for one whose column 4 equals the lower-cased enum member name; a
    /// member named X is compared as "x". The first match decides, and it is shown only when column
    /// 10 decrypts to 1. No matching row gives false.
    /// </summary>
    public static bool GetContentsShow(CONTENTS_OPEN contentsType)
    {
        List<KeyValuePair<Int32, object>> open_table = Enumerable.ToList(DB.GetTable(DF.TABLE.DB_exp));
        Int32 tableCount = open_table.Count;

        for (int index = 0; index < tableCount; index++)
        {
            Int32 key = open_table[index].Key;
            List<object> row = open_table[index].Value as List<object>;

            string curType = DB.GetDecryptionValue<string>(row[4]);
            if (curType == contentsType.ToString().ToLower())
            {
                return (DB.GetDecryptionValue<Int32>(row[10]) == 1);
            }
        }

        return false;
    }

    /// <summary>
    /// The DB_exp rows are keyed by level, so the key of the first row naming this content is the
    /// user level it needs. No match gives 0.
    /// </summary>
    public static Int32 GetNeedUserLevel(CONTENTS_OPEN contentsType)
    {
        Int32 level = 0;

        List<KeyValuePair<Int32, object>> open_table = Enumerable.ToList(DB.GetTable(DF.TABLE.DB_exp));
        Int32 tableCount = open_table.Count;

        for (int index = 0; index < tableCount; index++)
        {
            Int32 key = open_table[index].Key;
            List<object> row = open_table[index].Value as List<object>;

            string curType = DB.GetDecryptionValue<string>(row[4]);
            if (curType == contentsType.ToString().ToLower())
            {
                level = key;
                break;
            }
        }

        return level;
    }
    #endregion

    #region ShowPageNormalDialogMode(xmlFileName, dialogEndCallbackBefore, dialogEndCallbackAfter)
    /// <summary>
    /// Shows the "Dialogue2" panel, then starts an XML-driven dialogue with the two end callbacks.
    /// If the page component cannot be found, the panel is shown but no dialogue starts.
    /// </summary>
    public static void ShowPageNormalDialogMode(string xmlFileName, Action dialogEndCallbackBefore = null, Action dialogEndCallbackAfter = null)
    {
        sgs_PanelManager.ShowScreen("Dialogue2", "Dialogue2", true, false, false, false, false);
        PageDialogue pageDialogue = Util.GetPanelComponent<PageDialogue>("Dialogue2");
        if (pageDialogue != null)
        {
            pageDialogue.StartNormalDialogMode(xmlFileName, dialogEndCallbackBefore, dialogEndCallbackAfter);
        }
    }
    #endregion


    /// <summary>
    /// Walks levels 1 to 100 and returns the first level whose guild_exp threshold is above
    /// guildExp. Example: with thresholds 100 and 300 for levels 1 and 2, exp 50 gives 1 and exp
    /// 150 gives 2. Exp that never falls below a threshold gives 100. This costs up to 100 table
    /// reads per call.
    /// </summary>
    public static int CalculateGuildLevel(int guildExp)
	{
        int guildLevel = 0;
        int exp = 0;

        for (guildLevel = 1; guildLevel <= 100; ++guildLevel)
        {
            exp = DB.GetInt(DF.TABLE.DB_exp, DB_exp.guild_exp, guildLevel);
            if (guildExp < exp)
            {
                return guildLevel;
            }
        }
        return 100;
	}


    #region ShowFirstSoullistDialogue(evolutionID)
    /// <summary>
    /// Acts only for a soullist unit the player does not already own; otherwise it returns false
    /// with no side effects. When it acts, it asks the server for the owned hero list, shows the
    /// "Dialogue" panel, starts the unit's get_dialog XML, plays its GET_SOUL voice and sets the
    /// HeroChangeStart tutorial condition. It returns true even if the page component was missing.
    /// </summary>
    public static bool ShowFirstSoullistDialogue(int evolutionID, 
        Action dialogEndCallbackBefore = null, Action dialogEndCallbackAfter = null, bool isActiveAllScreen = true)
    {
       
        int baseID = CardData.GetBaseIndex(evolutionID);
        int soullistUnitID = 0;
        if (CardData.IsSoullist(baseID))
        {
            if (!App.Instance.IsAlreadyExistHero(baseID))
            {
                soullistUnitID = evolutionID;
            }
        }

        if (soullistUnitID == 0)
        {
            return false;
        }

        // The hero list request goes out before the dialogue opens.
        PacketManager.Instance.gameClient.RequestOwnHeroList();

        sgs_PanelManager.ShowScreen("Dialogue", "Dialogue", true, false, false, false, false);
        PageDialogue pageDialogue = Util.GetPanelComponent<PageDialogue>("Dialogue");
        if (pageDialogue != null)
        {
        	string xmlFileName = DF.TABLE.DB_soul_base.GetString(DF.DB_soul_base.get_dialog, baseID, true);
        	pageDialogue.StartNormalDialogMode(xmlFileName, dialogEndCallbackBefore, dialogEndCallbackAfter, isActiveAllScreen, baseID);
         
            PlayVoiceAudioClip(baseID, SFX_VOICE_TYPE.GET_SOUL);
        }
        // The condition is written only when it is not set yet.
        if (!App.Instance.m_userData.GetConditionTutorialChack(TUTORIAL_CONDITION_PLAY.HeroChangeStart))
        {
            App.Instance.m_userData.SetConditionTutorial(TUTORIAL_CONDITION_PLAY.HeroChangeStart);
        }
        return true;
    }
    #endregion

    #region ShowJewelLackDialog(okCallBack)
    /// <summary>
    /// A confirm/cancel dialog with a localized message key, the OK callback, no close callback,
    /// auto-close and centered text. Both buttons get the default confirm label.
    /// </summary>
    public static void ShowJewelLackDialog(EventDelegate.Callback okCallBack)
    {
        ShowOkCancelDialog("SYS_dia_need_01", okCallBack, null, true, true, null, null, true);
    }
    #endregion

    #region ShowLevelUp
    /// <summary>
    /// The page is filled from App.Instance.m_tempLevelUpInfo, so that field must hold the new
    /// level data before this is called.
    /// </summary>
    public static void ShowLevelUpDialog()
    {
        sgs_PanelManager.ShowScreen("UserLevelUP", "UserLevelUP", true, false, false, false, false);
        PageUserLevelUp pageLevelUp = Util.GetPanelComponent<PageUserLevelUp>("UserLevelUP");
        if (pageLevelUp != null)
        {
            pageLevelUp.Set(App.Instance.m_tempLevelUpInfo);
        }
    }
    #endregion

    #region Show / Hide UnlockDialog(message, needVipLevel, okCallBack, closeCallBack, isLocaliztion, isAutoClose, okBtnText, closeBtnText)
    /// <summary>
    /// Uses the "ShopGoodsOpenConfirm" panel. The message is passed through localization, and empty
    /// button texts become the common confirm label. The VIP level and the callbacks go straight to
    /// the page.
    /// </summary>
    public static void ShowUnlockDialog(string message, int needVipLevel, 
		EventDelegate.Callback okCallBack = null, EventDelegate.Callback closeCallBack = null,
		bool isLocaliztion = true, bool isAutoClose = true, string okBtnText = null, string closeBtnText = null)
	{
        sgs_PanelManager.ShowScreen("ShopGoodsOpenConfirm", "ShopGoodsOpenConfirm", true, false, false, false, false);
        PageReportUnlock pageReportUnlock = Util.GetPanelComponent<PageReportUnlock>("ShopGoodsOpenConfirm");
        if (pageReportUnlock != null)
        {
            message = LocalizationManager.Instance.GetString(message);

            okBtnText = string.IsNullOrEmpty(okBtnText) ? LocalizationManager.Instance.GetString("UI_common_confirm_01") : okBtnText;
            closeBtnText = string.IsNullOrEmpty(closeBtnText) ? LocalizationManager.Instance.GetString("UI_common_confirm_01") : closeBtnText;

            pageReportUnlock.SetData(message, needVipLevel, okCallBack, closeCallBack, isAutoClose, okBtnText, closeBtnText);
        }
	}

    public static void HideUnlockDialog()
    {
        sgs_PanelManager.HideScreen("ShopGoodsOpenConfirm", "ShopGoodsOpenConfirm", false, false, false);
    }
    #endregion

    #region Show / Hide ReceiveMeessage(itemInfo), (confirmAllData)
    /// <summary>
    /// Both overloads share the "MessageReceive" panel and differ only in the data passed to Set.
    /// HideRewardGoodsDialog closes the same panel.
    /// </summary>
    public static void ShowReceiveMessageDialog(MailConfirmAllData confirmAllData)
    {
        sgs_PanelManager.ShowScreen("MessageReceive", "MessageReceive", true, false, false, false, false);
        PageMessageReceive pageMessageReceive = Util.GetPanelComponent<PageMessageReceive>("MessageReceive");
        if (pageMessageReceive != null)
        {
            pageMessageReceive.Set(confirmAllData);
        }
    }

    public static void ShowReceiveMessageDialog(ItemResultInfo itemInfo)
    {
        sgs_PanelManager.ShowScreen("MessageReceive", "MessageReceive", true, false, false, false, false);
        PageMessageReceive pageMessageReceive = Util.GetPanelComponent<PageMessageReceive>("MessageReceive");
        if (pageMessageReceive != null)
        {
            pageMessageReceive.Set(itemInfo);
        }
    }

    public static void HideRewardGoodsDialog()
    {
        sgs_PanelManager.HideScreen("MessageReceive", "MessageReceive", false, false, false);
    }
    #endregion

    #region Show / Hide OkDialog(message, okCallBack, isLocaliztion, isAutoClose, okBtnText, isCenterAlignment)
    /// <summary>
    /// Uses the "Report" panel. With isLocaliztion the message is treated as a key. An empty OK
    /// label becomes the common confirm text. During in-game mode the page is moved under the
    /// "Camera_EffectSpace" tagged object, at its origin with unit scale, so it is drawn in that
    /// camera's space.
    /// </summary>
    public static void ShowOkDialog(string message, EventDelegate.Callback okCallBack = null,
        bool isLocaliztion = true, bool isAutoClose = true, string okBtnText = null, bool isCenterAlignment = true)
    {
        sgs_PanelManager.ShowScreen("Report", "Report", true, false, false, false, false);
        PageReport pageReport = Util.GetPanelComponent<PageReport>("Report");
        if (pageReport != null)
        {
            if (isLocaliztion)
            {
                message = LocalizationManager.Instance.GetString(message);
            }
            okBtnText = string.IsNullOrEmpty(okBtnText) ? LocalizationManager.Instance.GetString("UI_common_confirm_01") : okBtnText;

            pageReport.SetData(message, okCallBack, null, isAutoClose, okBtnText, null, isCenterAlignment);

            if (App.Instance.IsIngameMode(false))
            {
                GameObject attachObj = GameObject.FindGameObjectWithTag("Camera_EffectSpace");
                if (attachObj != null)
                {
                    // The parent is set first and the local position and scale are reset
                    // afterwards. This places the page at the new parent's origin rather than
                    // keeping its old offset, unlike AttachToParent.
                    pageReport.transform.parent = attachObj.transform;
                    pageReport.transform.localPosition = new Vector3();
                    pageReport.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                }
            }
        }
    }

    public static void HideOkDialog()
    {
        sgs_PanelManager.HideScreen("Report", "Report", false, false, false);
    }
    #endregion

    #region Show / Hide OkCancelDialog(message, okCallBack, closeCallBack, isLocaliztion, isAutoClose, okBtnText, closeBtnText, isCenterAlignment)
    /// <summary>
    /// Same flow as ShowOkDialog on the "Report2" panel, with a close callback. Empty OK and close
    /// labels both become the common confirm text.
    /// </summary>
    public static void ShowOkCancelDialog(string message, 
		EventDelegate.Callback okCallBack = null, EventDelegate.Callback closeCallBack = null, 
		bool isLocaliztion = true, bool isAutoClose = true, string okBtnText = null, string closeBtnText = null, bool isCenterAlignment = true)
	{
        sgs_PanelManager.ShowScreen("Report2", "Report2", true, false, false, false, false);
        PageReport pageReport = Util.GetPanelComponent<PageReport>("Report2");
        if (pageReport != null)
        {
            if (isLocaliztion)
            {
                message = LocalizationManager.Instance.GetString(message);
            }
            okBtnText = string.IsNullOrEmpty(okBtnText) ? LocalizationManager.Instance.GetString("UI_common_confirm_01") : okBtnText;
            closeBtnText = string.IsNullOrEmpty(closeBtnText) ? LocalizationManager.Instance.GetString("UI_common_confirm_01") : closeBtnText;

            pageReport.SetData(message, okCallBack, closeCallBack, isAutoClose, okBtnText, closeBtnText, isCenterAlignment);

            if (App.Instance.IsIngameMode(false))
            {
                GameObject attachObj = GameObject.FindGameObjectWithTag("Camera_EffectSpace");
                if (attachObj != null)
                {
                    pageReport.transform.parent = attachObj.transform;
                    pageReport.transform.localPosition = new Vector3();
                    pageReport.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                }
            }
        }
	}

    public static void HideOkCancelDialog()
    {
        sgs_PanelManager.HideScreen("Report2", "Report2", false, false, false);
    }
    #endregion

    #region Show / Hide OkDialog(message, okCallBack, closeCallBack, isLocaliztion, isAutoClose, okBtnText, closeBtnText, isCenterAlignment)
    /// <summary>
    /// Same flow on the "Report3_scroll" panel. Only the OK label gets the default text;
    /// closeBtnText is passed on as given, null included.
    /// </summary>
    public static void ShowScrollOkDialog(string message,
		EventDelegate.Callback okCallBack = null, EventDelegate.Callback closeCallBack = null,
		bool isLocaliztion = true, bool isAutoClose = true, string okBtnText = null, string closeBtnText = null, bool isCenterAlignment = true)
	{
		sgs_PanelManager.ShowScreen("Report3_scroll", "Report3_scroll", true, false, false, false, false);
        PageReport pageReport = Util.GetPanelComponent<PageReport>("Report3_scroll");
        if (pageReport != null)
        {
            if (isLocaliztion)
            {
                message = LocalizationManager.Instance.GetString(message);
            }
            okBtnText = string.IsNullOrEmpty(okBtnText) ? LocalizationManager.Instance.GetString("UI_common_confirm_01") : okBtnText;
            
            pageReport.SetData(message, okCallBack, closeCallBack, isAutoClose, okBtnText, closeBtnText, isCenterAlignment);

            if (App.Instance.IsIngameMode(false))
            {
                GameObject attachObj = GameObject.FindGameObjectWithTag("Camera_EffectSpace");
                if (attachObj != null)
                {
                    pageReport.transform.parent = attachObj.transform;
                    pageReport.transform.localPosition = new Vector3();
                    pageReport.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                }
            }
        }
	}

    public static void HideScrollOkDialog()
    {
        sgs_PanelManager.HideScreen("Report3_scroll", "Report3_scroll", false, false, false);
    }
    #endregion

    #region HideShopBuyGoodsDialog
    public static void HideShopBuyGoodsDialog()
    {
        sgs_PanelManager.HideScreen("ShopGoodsBuy", "ShopGoodsBuy", false, false, false);
    }
    #endregion

    #region Show / Set / Hide GuideTooltips(guideType)
    /// <summary>
    /// Stores the guide type on App first; SetGuideContents and SetSpeechBubbleString run after it.
    /// If guide contents exist, the content-guide flag is set. Otherwise the speech bubble popup is
    /// shown when a bubble string was prepared. The tooltip string is set in either case.
    /// </summary>
    public static void SetGuide(GUIDE_TYPE guideType)
    {
        App.Instance.m_guideType = guideType;

        // 가이드 컨텐츠가 있으면 실행
        if (App.Instance.SetGuideContents())
        {
            App.Instance.m_contentGuide = true;
        }
        else
        {
            if (App.Instance.SetSpeechBubbleString())
            {
                ShowGuideInfo();
            }
        }
        
        App.Instance.SetToolTipSting();
    }

    /// <summary>
    /// Shows the "GuideToolTip" panel and calls Set on its page so it picks up the tooltip state
    /// that SetGuide prepared.
    /// </summary>
    public static void ShowGuideTooltip()
    {
        sgs_PanelManager.ShowScreen("GuideToolTip", "GuideToolTip", true, false, false, false, false);
        PageGuideToolTip pageGuideToolTip = Util.GetPanelComponent<PageGuideToolTip>("GuideToolTip");
        if(pageGuideToolTip != null)
        { 
            pageGuideToolTip.Set();
        }
    }

    public static void HideGuideTooltip()
    {
        sgs_PanelManager.HideScreen("GuideToolTip", "GuideToolTip", false, false, false);
    }
    #endregion
    #region static void ShowGuideInfo(string str)
    public static void ShowGuideInfo(string str)
    {
        PopupManager.Instance.InstGuideInfoPopup(str, false);
    }
    #endregion
    #region static void ShowGuideInfo()
    /// <summary>
    /// Reads the bubble text App prepared and shows the popup unless that text is an empty string.
    /// </summary>
    public static void ShowGuideInfo()
    {
        string str = App.Instance.GetSpeechBubbleStr();
        if (str != string.Empty)
        {
            ShowGuideInfo(str);
        }
    }
    #endregion
    #region static void HideGuideInfo()
    /// <summary>
    /// The guide info can be open either as a managed panel or as a PopupManager prefab. The panel
    /// is hidden when sgs_PanelManager reports it shown; otherwise the popup prefab is destroyed.
    /// </summary>
    public static void HideGuideInfo()
    {
        if (sgs_PanelManager.IsShowedPanel("GuideInfo", "all"))
        {
            sgs_PanelManager.HideScreen("GuideInfo", "GuideInfo", false, false, false);
        }
        else
        {
            PopupManager.Instance.DestroyGuideInfoPopupPrefab();
        }
    }
    #endregion

    #region ShowVipLevelNotice(vipLevel)
    /// <summary>
    /// The localized template gets the VIP level as its {0} argument and is shown as a simple
    /// message popup.
    /// </summary>
    public static void ShowVipLevelNotice(int vipLevel)
    {
        string str = string.Format(LocalizationManager.Instance.GetString("SYS_vip_leastlevel_01"), vipLevel);
        PopupManager.Instance.InstSimpleMessagePopup(str, false);
    }
    #endregion

    #region ShowUserLevelNotice(userLevel)
    /// <summary>
    /// Same as ShowVipLevelNotice, with the user level put into the town level template.
    /// </summary>
    public static void ShowUserLevelNotice(int userLevel)
    {
        string str = string.Format(LocalizationManager.Instance.GetString("SYS_town_leastlevel_01"), userLevel);
        PopupManager.Instance.InstSimpleMessagePopup(str, false);
    }
    #endregion

    #region static GameObject CreateDialogueEffect(string prefabName)
    /// <summary>
    /// Instantiates an effect from the dialogue effect folder and logs an error, returning null,
    /// when the prefab is missing.
    /// </summary>
    public static GameObject CreateDialogueEffect(string prefabName)
    {
        GameObject objEffect = Util.InstPrefab(prefabName , "ui/prefabs/DialogueCharacter/Effect/");

        if (objEffect == null)
        {
            Debug.LogError("EffectObject 를 찾을 수 없습니다 : prefabName : " + prefabName);
            return null;
        }
        return objEffect;
    }
    #endregion

    #region static DialogueNpcObject CreateDialogueNpcPrefab(string prefabName)
    /// <summary>
    /// The subfolder is taken from markers in the prefab name, as for illustrations. Returns the
    /// DialogueNpcObject component of the new instance; that is null if the prefab has no such
    /// component, even though an instance was created.
    /// </summary>
    public static DialogueNpcObject CreateDialogueNpcPrefab(string prefabName, string path = "ui/prefabs/DialogueCharacter/")
    {
        GameObject objNPC = Util.InstPrefab(prefabName, path + Util.GetDialogueIllustProperty(prefabName));
        
        if (objNPC == null)
        {
            Debug.LogError("NpcObject 를 찾을 수 없습니다 : prefabName : " + prefabName);
            return null;
        }
        return objNPC.GetComponent<DialogueNpcObject>();
    }
    #endregion

    #region static GameObject CreateCharacterIllust(string name, string path)
    /// <summary>
    /// Wrapper over InstPrefab that logs the name and path when the illustration prefab is not
    /// found.
    /// </summary>
    public static GameObject CreateCharacterIllust(string name, string path)
    {
        GameObject characterPrefab = InstPrefab(name, path);
        if (characterPrefab == null)
        {
            Debug.LogError("[Util-CreateCharacterIllust] Character Illust를 찾을 수 없습니다.( Name : " + name + ", Path : " + path + " )");
            return null;
        }

        return characterPrefab;
    }
    #endregion

    //Open 
    #region public static void OpenShopPage(SHOP type)
    public static void OpenShopPage(SHOP_MENU reserveMenu)
    {
        // Opening the shop is refused while the team setting page exists and has its block flag
        // set.
        if (PageTeamSetting.Instance != null && PageTeamSetting.Instance.m_isBlockOpenShop)
        {
            return;
        }
        // The reserved menu must be stored before ShowScreen so the shop page can read which menu
        // to open.
        App.Instance.m_reserveMenuIndex = reserveMenu;
        sgs_PanelManager.ShowScreen("Shop", "all", true, true, false, false, false);
    }
    #endregion

    #region static public void OpenFriendPage(FRIEND_MENU menu)
    static public void OpenFriendPage(FRIEND_MENU menu)
    {
        // As with the shop, the menu index is stored on App before the panel is shown so the page
        // can read it.
        App.Instance.m_friendMenuIndex = menu;
        sgs_PanelManager.ShowScreen("FriendSystem", "all", false, false, false, false, false);
    }
    #endregion

    #region public static void OpenGameGuide()
    public static void OpenGameGuide()
    {
        sgs_PanelManager.ShowScreen("GameGuideMain", "GameGuideMain", true, true, false, false, false);
    }
	#endregion
	
	#region static System.Xml.XmlDocument LoadXml(string xmlFileName, string xmlPath)
	/// <summary>
	/// Loads a TextAsset from "Xml_Data/" + xmlPath + xmlFileName, so xmlPath must end with '/',
	/// and parses it. Any failure returns null after a warning: a missing asset, whose null text
	/// access is caught by the general handler, or malformed XML.
	/// </summary>
	public static System.Xml.XmlDocument LoadXml(string xmlFileName, string xmlPath)
	{
		XmlDocument doc = null;
		try
		{
			TextAsset textAsset = Util.LoadObject(xmlFileName, typeof(TextAsset), "Xml_Data/" + xmlPath) as TextAsset;
			doc = new XmlDocument();
			// With no resolver, external entities and DTDs named in the text are not fetched while
			// parsing.
			doc.XmlResolver = null;
			doc.LoadXml(textAsset.text);
		}
		catch (XmlException ex)
		{
			Debug.LogWarning(ex.ToString());
			return null;
		}
		catch (Exception ex2)
		{
			Debug.LogWarning(ex2.ToString());
			return null;
		}
		return doc;
	}
	#endregion

	#region GetCurrentQuestConditionCount(int index, DB_quest conditionType)
	/// <summary>
	/// Picks the value column that pairs with the given condition column. A positive condition
	/// value is passed to the monster kill history lookup. Otherwise a positive value column is a
	/// stage result row ID: the result is 1 when the currently selected area and stage match that
	/// row, else 0. When both are 0 or below, the result is 1 at once.
	/// </summary>
	public static int GetCurrentQuestConditionCount(int seq, DB_quest conditionType, bool isHeroQuest)
    {
        int result = 0;

        //해당 특수전투에서 클리어해야하는 미션의 경우만 카운트 증가
        DB_quest valueType;
        if (conditionType == DB_quest.complete_con1)
        {
            valueType = DB_quest.complete_con_value1;
        }
        else
        {
            valueType = DB_quest.complete_con_value2;
        }

        //몬스터 처치 카운트
        int dbValue = DB.GetInt(TABLE.DB_quest, conditionType, seq);
        if (dbValue > 0)
        {
            int currentUnitCount = DB.GetInt(TABLE.DB_quest, conditionType, seq);
            result = UnitManager.i.GetMonsterKillHistory(currentUnitCount);
        }
        else
        {
            //스토리 스테이지 클리어 카운팅
            dbValue = DB.GetInt(TABLE.DB_quest, valueType, seq);
            if (dbValue > 0)
            {
                int area = 0;
                int stage = 0;
                if (isHeroQuest)
                {
                    // Hero quests read the hero story result table, which ignores difficulty.
                    // Story quests use the episode table for the currently selected difficulty.
                    TABLE table = GetStageResultTable(GAME_MODE.HERO_STORY);
                    area = DB.GetInt(table, DB_stage_columns_result.area, dbValue);
                    stage = DB.GetInt(table, DB_stage_columns_result.stage, dbValue);
                }
                else
                {
                    TABLE table = GetStageResultTable(GAME_MODE.STORY_EP1);
                    area = DB.GetInt(table, DB_stage_columns_result.area, dbValue);
                    stage = DB.GetInt(table, DB_stage_columns_result.stage, dbValue);
                }

                if (App.Instance.m_selected_area == area && //stage table index
                    App.Instance.m_selected_stage == stage)
                {
                    result = 1;
                }
            }
            //바로완료(튜토리얼용)
            else
            {
                result = 1;
            }
        }
        
        return result;
    }

    /// <summary>
    /// Reads the quest's start map row and returns "area-stage". If the Easy record for that stage
    /// has nonzero area and stage indexes, the text shows the stage before limit_stage_start
    /// instead. Example: areaID 3 with limit 1 gives "2-10"; with limit 5 it gives "3-4". No start
    /// map gives null.
    /// </summary>
    public static string GetMainQuestConditionText(int areaID, int questID)
    {
        TABLE table = GetStageResultTable(GAME_MODE.STORY_EP1);
        int stageTableID = TABLE.DB_quest.GetInt(DB_quest.start_con_map, questID);
        if (stageTableID > 0)
        {
            int area = table.GetInt(DB_stage_columns_result.area, stageTableID);
            int stage = table.GetInt(DB_stage_columns_result.stage, stageTableID);
            StoryStageInfo stageInfo = App.Instance.GetStoryStageInfo(area, stage, BattleStageLevel.Easy);
            // A stage counts as cleared when the stored record has both indexes above 0.
            bool isClear = stageInfo.area_index > 0 && stageInfo.stage_index > 0;
            if (isClear)
            {
                int limitStageStart = TABLE.DB_quest.GetInt(DB_quest.limit_stage_start, questID);
                area = (limitStageStart == 1) ? areaID - 1 : areaID;
                stage = (limitStageStart == 1) ? 10 : limitStageStart - 1;
            }
            return string.Concat(area, "-", stage);
        }
        return null;
    }
    #endregion


    /// <summary>
    /// Picks the result rows for the selected area and stage, preferring rows tied to the current
    /// main quest. Only the first row is used. A positive stored power in column 14 is returned
    /// directly. Otherwise the power is computed from the wave table's boss and up to six monster
    /// slots, multiplied by 1.4 and rounded up. No matching row gives 0.
    /// </summary>
    public static int GetRecommendTeamPower(GAME_MODE gameMode)
    {
        TABLE stageTable = GetStageTable(gameMode);
        TABLE stageResultTable = GetStageResultTable(gameMode);
        
        IEnumerable<KeyValuePair<int, object>> filteredTable =
            from i in DB.GetTable(stageResultTable)
            where IsMatchStageCondition(i.Value as List<object>, true)
            select i;
        // If no row is tied to the current main quest, the filter is rerun without that
        // requirement, so rows with no end condition also match.
        if (filteredTable.Count() == 0)
        {
            filteredTable =
                from i in DB.GetTable(stageResultTable)
                where IsMatchStageCondition(i.Value as List<object>)
                select i;
        }
        int power = 0;
        foreach (KeyValuePair<int, object> entry in filteredTable)
        {
            List<object> row = entry.Value as List<object>;

            if (row[14] != null)
            {
                power = DB.GetDecryptionValue<int>(row[14]);
                if (power > 0)
                {
                    break;
                }
            }

            // Column 4 of the result row is the key into the matching wave table. GetStageTable
            // and GetStageResultTable must therefore resolve to the same mode and difficulty.
            int stageTableIndex = DB.GetDecryptionValue<int>(row[4]);
            List<KeyValuePair<Int32, int>> allMonster = new List<KeyValuePair<Int32, int>>();
            // The six unit slots sit in column pairs: the unit ID in 7, 9, ..., 17 and the value
            // after it in 8, ..., 18. Slot 0 reads 7 and 8, and slot 5 reads 17 and 18. Values
            // below 1 become 1, and empty slots, with unit ID 0 or below, are skipped.
            for (int column = 0; column < 6; ++column)
            {
                DB_stage_columns_wave unitCol = (DB_stage_columns_wave)(7 + (column * 2));
                DB_stage_columns_wave levelOrHP = (DB_stage_columns_wave)((int)unitCol + 1);

                int unitIndex = DB.GetInt(stageTable, unitCol, stageTableIndex);
                int HPM = DB.GetInt(stageTable, levelOrHP, stageTableIndex);
                if (HPM < 1)
                {
                    HPM = 1;
                }
                
                if (unitIndex > 0)
                {
                    allMonster.Add(new KeyValuePair<Int32, int>(unitIndex, HPM));
                }
            }

            List<CardData> monsters = new List<CardData>();
            int bossBaseID = DB.GetInt(stageTable, DB_stage_columns_wave.promotion_boss_id, stageTableIndex);
            int bossEvolutionID = DB.GetInt(stageTable, DB_stage_columns_wave.evolution_boss, stageTableIndex);
            
            if (bossBaseID > 0)
            {
                int monsterLevel = DB.GetInt(stageTable, DB_stage_columns_wave.boss_lv, stageTableIndex);
                // The boss is built from its promotion ID, boss level and evolution ID, then added
                // first.
                CardData monster = CardData.CreateIngameEnemy(CardData.PLAYER_TYPE.TEMP, bossBaseID, monsterLevel, null, bossEvolutionID);
                monsters.Add(monster);
            }
            int normalMonsterLevel = DB.GetInt(stageTable, DB_stage_columns_wave.unit_lv, stageTableIndex);
            for (int column = 0, columnMax = allMonster.Count; column < columnMax; ++column)
            {
                int HPM = allMonster[column].Value;
                // Normal monsters share the wave's unit level, and each passes its slot's paired
                // value as the last argument.
                CardData monster = CardData.CreateIngameEnemy(CardData.PLAYER_TYPE.TEMP, allMonster[column].Key, normalMonsterLevel, null, HPM);
                monsters.Add(monster);
            }

            for (int cur = 0, max = monsters.Count; cur < max; ++cur)
            {
                power += monsters[cur].GetUnitPower();
            }

            // Example: a summed power of 1000 gives 1400, and 1001 gives ceil(1401.4) = 1402.
            power = Mathf.CeilToInt(power * 1.4f);
            break;
        }
        return power;
    }
    // 낮 배경 일때 그림자 추가. 그림자 프리팹이 들어가있는 오브젝트와 크기 배율 어떤 유닛의 애니메이션 스크립에 그림자 추가할지.
    public static void AddShadow(CharacterAnimation characterAnimation, Vector3 scale)
    {
        // Instantiates the shadow prefab, parents it to the character at local zero with the given
        // scale, then asks AssetManager to unload the prefab entry. The prefab must exist, because
        // the instance is used without a null check.
        if (characterAnimation != null)
        {
            GameObject objShadow = InstPrefab("UnitShadow", "Prefabs/IngameCustom/");

            objShadow.transform.parent = characterAnimation.transform;
            objShadow.transform.localPosition= new Vector3();
            objShadow.transform.localScale = scale;

            AssetManager.Instance.Unload("Prefabs/IngameCustom/", "UnitShadow", false, false);
        }
    }

    /// <summary>
    /// Chooses the wave table from the game mode and App.Instance's selected difficulty, or from
    /// the selected area for the infinite tower. Any mode or difficulty not listed, including
    /// BOSS_RAID, TOWER and CUSTOM, keeps the first story table.
    /// </summary>
    public static DF.TABLE GetStageTable(GAME_MODE mode)
    {
        DF.TABLE table = DF.TABLE.DB_stage_story_ep1_1;
        switch (mode)
        {
        case GAME_MODE.STORY_EP1:
            {
                if (App.Instance.m_selectedStageLevel == BattleStageLevel.Easy)
                {
                    table = DF.TABLE.DB_stage_story_ep1_1;
                }
                else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Normal)
                {
                    table = DF.TABLE.DB_stage_story_ep1_2;
                }
                else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Hard)
                {
                    table = DF.TABLE.DB_stage_story_ep1_3;
                }
                break;
            }
        case GAME_MODE.HERO_STORY:
            {
                table = DF.TABLE.DB_stage_hero;
                break;
            }
        case GAME_MODE.WEEK:
            {
                if (App.Instance.m_selectedStageLevel == BattleStageLevel.Easy)
                {
                    table = DF.TABLE.DB_stage_special_week_1;
                }
                else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Normal)
                {
                    table = DF.TABLE.DB_stage_special_week_2;
                }
                else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Hard)
                {
                    table = DF.TABLE.DB_stage_special_week_3;
                }
                else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Nightmare)
                {
                    table = DF.TABLE.DB_stage_special_week_4;
                }
                else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Hell)
                {
                    table = DF.TABLE.DB_stage_special_week_5;
                }
                else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Inferno)
                {
                    table = DF.TABLE.DB_stage_special_week_6;
                }
                break;
            }
        case GAME_MODE.UNITY_STONE:
            {
                if (App.Instance.m_selectedStageLevel == BattleStageLevel.Easy)
                {
                    table = DF.TABLE.DB_stage_special_unity_1;
                }
                else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Normal)
                {
                    table = DF.TABLE.DB_stage_special_unity_2;
                }
                else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Hard)
                {
                    table = DF.TABLE.DB_stage_special_unity_3;
                }
                else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Nightmare)
                {
                    table = DF.TABLE.DB_stage_special_unity_4;
                }
                else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Hell)
                {
                    table = DF.TABLE.DB_stage_special_unity_5;
                }
                else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Inferno)
                {
                    table = DF.TABLE.DB_stage_special_unity_6;
                }
                break;
            }
        case GAME_MODE.EXPLORER:
            {
                if (App.Instance.m_selectedStageLevel == BattleStageLevel.Easy)
                {
                    table = DF.TABLE.DB_stage_special_explorer_1;
                }
                else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Normal)
                {
                    table = DF.TABLE.DB_stage_special_explorer_2;
                }
                else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Hard)
                {
                    table = DF.TABLE.DB_stage_special_explorer_3;
                }
                else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Nightmare)
                {
                    table = DF.TABLE.DB_stage_special_explorer_4;
                }
                else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Hell)
                {
                    table = DF.TABLE.DB_stage_special_explorer_5;
                }
                else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Inferno)
                {
                    table = DF.TABLE.DB_stage_special_explorer_6;
                }
                break;
            }
        case GAME_MODE.BOSS_RAID:
            break;
        // Areas 1 to 5 each have their own tower table; any other area keeps the default.
        case GAME_MODE.INFINITE_TOWER:
            {
                if (App.Instance.m_selected_area == 1)
                {
                    table = DF.TABLE.DB_stage_infinite_tower_1;
                }
                else if (App.Instance.m_selected_area == 2)
                {
                    table = DF.TABLE.DB_stage_infinite_tower_2;
                }
                else if (App.Instance.m_selected_area == 3)
                {
                    table = DF.TABLE.DB_stage_infinite_tower_3;
                }
                else if (App.Instance.m_selected_area == 4)
                {
                    table = DF.TABLE.DB_stage_infinite_tower_4;
                }
                else if (App.Instance.m_selected_area == 5)
                {
                    table = DF.TABLE.DB_stage_infinite_tower_5;
                }
                break;
            }
        case GAME_MODE.TOWER:
            break;
        case GAME_MODE.CUSTOM:
            break;
        }
        
        return table;
    }

    /// <summary>
    /// Mirrors GetStageTable case by case for the result tables. Both methods must be extended
    /// together, because callers use a result row's column 4 as a key into the table the other
    /// method returns.
    /// </summary>
    public static DF.TABLE GetStageResultTable(GAME_MODE mode)
    {
        DF.TABLE table = DF.TABLE.DB_stage_story_ep1_1_result;
        switch (mode)
        {
        case GAME_MODE.STORY_EP1:
            {
                if (App.Instance.m_selectedStageLevel == BattleStageLevel.Easy)
                {
                    table = DF.TABLE.DB_stage_story_ep1_1_result;
                }
                else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Normal)
                {
                    table = DF.TABLE.DB_stage_story_ep1_2_result;
                }
                else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Hard)
                {
                    table = DF.TABLE.DB_stage_story_ep1_3_result;
                }
                break;
            }
        case GAME_MODE.HERO_STORY:
            {
                table = DF.TABLE.DB_stage_hero_result;
                break;
            }
        case GAME_MODE.WEEK:
            {
                if (App.Instance.m_selectedStageLevel == BattleStageLevel.Easy)
                {
                    table = DF.TABLE.DB_stage_special_week_1_result;
                }
                else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Normal)
                {
                    table = DF.TABLE.DB_stage_special_week_2_result;
                }
                else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Hard)
                {
                    table = DF.TABLE.DB_stage_special_week_3_result;
                }
                else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Nightmare)
                {
                    table = DF.TABLE.DB_stage_special_week_4_result;
                }
                else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Hell)
                {
                    table = DF.TABLE.DB_stage_special_week_5_result;
                }
                else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Inferno)
                {
                    table = DF.TABLE.DB_stage_special_week_6_result;
                }
                break;
            }
        case GAME_MODE.UNITY_STONE:
            {
                if (App.Instance.m_selectedStageLevel == BattleStageLevel.Easy)
                {
                    table = DF.TABLE.DB_stage_special_unity_1_result;
                }
                else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Normal)
                {
                    table = DF.TABLE.DB_stage_special_unity_2_result;
                }
                else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Hard)
                {
                    table = DF.TABLE.DB_stage_special_unity_3_result;
                }
                else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Nightmare)
                {
                    table = DF.TABLE.DB_stage_special_unity_4_result;
                }
                else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Hell)
                {
                    table = DF.TABLE.DB_stage_special_unity_5_result;
                }
                else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Inferno)
                {
                    table = DF.TABLE.DB_stage_special_unity_6_result;
                }
                break;
            }
        case GAME_MODE.EXPLORER:
            {
                if (App.Instance.m_selectedStageLevel == BattleStageLevel.Easy)
                {
                    table = DF.TABLE.DB_stage_special_explorer_1_result;
                }
                else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Normal)
                {
                    table = DF.TABLE.DB_stage_special_explorer_2_result;
                }
                else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Hard)
                {
                    table = DF.TABLE.DB_stage_special_explorer_3_result;
                }
                else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Nightmare)
                {
                    table = DF.TABLE.DB_stage_special_explorer_4_result;
                }
                else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Hell)
                {
                    table = DF.TABLE.DB_stage_special_explorer_5_result;
                }
                else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Inferno)
                {
                    table = DF.TABLE.DB_stage_special_explorer_6_result;
                }
                break;
            }
        case GAME_MODE.BOSS_RAID:
            break;
        case GAME_MODE.INFINITE_TOWER:
            {
                if (App.Instance.m_selected_area == 1)
                {
                    table = DF.TABLE.DB_stage_infinite_tower_1_result;
                }
                else if (App.Instance.m_selected_area == 2)
                {
                    table = DF.TABLE.DB_stage_infinite_tower_2_result;
                }
                else if (App.Instance.m_selected_area == 3)
                {
                    table = DF.TABLE.DB_stage_infinite_tower_3_result;
                }
                else if (App.Instance.m_selected_area == 4)
                {
                    table = DF.TABLE.DB_stage_infinite_tower_4_result;
                }
                else if (App.Instance.m_selected_area == 5)
                {
                    table = DF.TABLE.DB_stage_infinite_tower_5_result;
                }
                break;
            }
        case GAME_MODE.TOWER:
            break;
        case GAME_MODE.CUSTOM:
            break;
        }

        return table;
    }

    /// <summary>
    /// Name tables depend only on the mode, not on difficulty or area. Unlisted modes keep the
    /// story name table.
    /// </summary>
    public static DF.TABLE GetStageNameTable(GAME_MODE mode)
    {
        DF.TABLE nameTable = DF.TABLE.DB_stage_story_ep1_name;
        switch (mode)
        {
        case GAME_MODE.STORY_EP1:
            nameTable = DF.TABLE.DB_stage_story_ep1_name;
            break;
        case GAME_MODE.HERO_STORY:
            nameTable = DF.TABLE.DB_stage_hero_name;
            break;
        case GAME_MODE.WEEK:
            nameTable = DF.TABLE.DB_stage_special_week_name;
            break;
        case GAME_MODE.EXPLORER:
            nameTable = DF.TABLE.DB_stage_special_explorer_name;
            break;
        case GAME_MODE.UNITY_STONE:
            nameTable = DF.TABLE.DB_stage_special_unity_name;
            break;
        case GAME_MODE.BOSS_RAID:
            break;
        case GAME_MODE.INFINITE_TOWER:
            nameTable = DF.TABLE.DB_stage_infinite_tower_name;
            break;
        case GAME_MODE.TOWER:
            break;
        case GAME_MODE.CUSTOM:
            break;
        }

        return nameTable;
    }

    /// <summary>
    /// Uses the same quest-first, two-step filter as GetRecommendTeamPower. The foreach overwrites
    /// index each time, so the key of the last matching row is returned, or 0 when none match.
    /// </summary>
    public static int GetStageNameTableIndex()
    {
        int index = 0;

        TABLE nameTable = Util.GetStageNameTable(App.Instance.GameMode);
        TABLE stageResultTable = Util.GetStageResultTable(App.Instance.GameMode);

        IEnumerable<KeyValuePair<int, object>> filteredTable =
            from i in DB.GetTable(stageResultTable)
            where IsMatchStageCondition(i.Value as List<object>, true)
            select i;
        if (filteredTable.Count() == 0)
        {
            filteredTable =
                from i in DB.GetTable(stageResultTable)
                where IsMatchStageCondition(i.Value as List<object>)
                select i;
        }
        foreach (KeyValuePair<int, object> entry in filteredTable)
        {
            index = entry.Key;
        }
        return index;
    }

    /// <summary>
    /// Only WEEK and UNITY_STONE have difficulty tables. Every other mode gets the week table.
    /// </summary>
    public static DF.TABLE GetStageDifficultyTable(GAME_MODE mode)
    {
        DF.TABLE table = DF.TABLE.DB_stage_special_week_difficulty;
        switch (mode)
        {
            case GAME_MODE.WEEK: table = DF.TABLE.DB_stage_special_week_difficulty; break;
            case GAME_MODE.UNITY_STONE: table = DF.TABLE.DB_stage_special_unity_difficulty; break;
        }
        return table;
    }

    /// <summary>
    /// Compares Type objects by reference against a fixed list of int, float and unsigned types.
    /// byte, decimal and char are not in the list and give false. A null type throws
    /// ArgumentNullException.
    /// </summary>
    public static bool IsNumeric(Type dataType)
    {
        if (dataType == null) throw new ArgumentNullException("dataType");
        return (ReferenceEquals(dataType, typeof(int)) ||
                ReferenceEquals(dataType, typeof(double)) ||
                ReferenceEquals(dataType, typeof(Int64)) ||
                ReferenceEquals(dataType, typeof(Int16)) ||
                ReferenceEquals(dataType, typeof(float)) ||
                ReferenceEquals(dataType, typeof(Int16)) ||
                ReferenceEquals(dataType, typeof(Int32)) ||
                ReferenceEquals(dataType, typeof(Int64)) ||
                ReferenceEquals(dataType, typeof(UInt32)) ||
                ReferenceEquals(dataType, typeof(UInt16)) ||
                ReferenceEquals(dataType, typeof(UInt32)) ||
                ReferenceEquals(dataType, typeof(UInt64)) ||
                ReferenceEquals(dataType, typeof(sbyte)) ||
                ReferenceEquals(dataType, typeof(float)));
    }

    #region static bool IsContainsBanWord(BANWORD_CHECK_TYPE checkType, string text, out string usedBanword)
    /// <summary>
    /// The text is lower-cased, then rows from key 1 up to the table count are checked for a word
    /// that is enabled for checkType and appears in the text. The first hit returns true and leaves
    /// that word in usedBanword. On false, usedBanword holds the last enabled word examined, or
    /// null. Row keys must run from 1 without gaps, because each row is fetched by direct indexing.
    /// </summary>
    public static bool IsContainsBanWord(BANWORD_CHECK_TYPE checkType, string text, out string usedBanword)
    {
        text = text.ToLower();
        usedBanword = null;

        Dictionary<Int32, object> banwardTable = DB.GetTable(TABLE.DB_banword_filter);
        Int32 banwardCount = banwardTable.Count;
        Int64 num = 0;

        for (int banwardIndex = 1; banwardIndex <= banwardCount; banwardIndex++)
        {
            List<object> banwardRow = banwardTable[banwardIndex] as List<object>;
            if (banwardRow[5] != null)
            {
                // The checkType value doubles as the column index holding the enable flag, which
                // must decrypt to exactly "TRUE".
                if(DB.GetDecryptionValue<string>(banwardRow[(int)checkType]) == "TRUE")
                {
                    usedBanword = DB.GetDecryptionValue<string>(banwardRow[5]);

                    // Words that parse as Int64 are kept as they are; all others are lower-cased
                    // to match the lower-cased text.
                    if (!Int64.TryParse(usedBanword, out num))
                    {
                        usedBanword = usedBanword.ToLower();
                    }
            		
                    if(text.Contains(usedBanword))
                    {
                        return true;
                    }
                }
            }
            else
            {
                // The first row with no word in column 5 ends this pass, so later rows are not
                // examined.
                break;
            }
        }

        //랭귀지에 따라서 다른 컬럼도 비교해보기
        if (LocalizationManager.Instance.m_banWordDBType != DB_banword_filter.English)
        {
            // For languages other than English, a second pass checks the language's own word
            // column with the same rules and the same stop on the first empty cell.
            for(int i=1; i<=banwardCount; ++i)
            {
                List<object> banwardRow = banwardTable[i] as List<object>;
                if(banwardRow[(int)LocalizationManager.Instance.m_banWordDBType] != null)
                {
                    if(DB.GetDecryptionValue<string>(banwardRow[(int)checkType]) == "TRUE")
                    {
                        usedBanword = DB.GetDecryptionValue<string>(banwardRow[(int)LocalizationManager.Instance.m_banWordDBType]);

                        if (!Int64.TryParse(usedBanword, out num))
                        {
                            usedBanword = usedBanword.ToLower();
                        }
                   		
                        if(text.Contains(usedBanword))
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    break;
                }
            }
        }

        return false;
    }
    #endregion
    #region static string ReplaceBanword(BANWORD_CHECK_TYPE checkType, string text)
    /// <summary>
    /// Works on a lower-cased copy of the text, so the returned string is lower-cased even where
    /// nothing was replaced. Each enabled word found is replaced by asterisks of equal length; for
    /// example "abc" becomes "***". The table walk and the stop on an empty cell match
    /// IsContainsBanWord.
    /// </summary>
    public static string ReplaceBanword(BANWORD_CHECK_TYPE checkType, string text)
    {
        string result = text.ToLower();
        
        Dictionary<Int32, object> banwardTable = DB.GetTable(TABLE.DB_banword_filter);
        Int32 banwardCount = banwardTable.Count;
        Int64 num = 0;
        for (int banwardIndex = 1; banwardIndex <= banwardCount; banwardIndex++)
        {
            List<object> banwardRow = banwardTable[banwardIndex] as List<object>;
            if (banwardRow[5] != null)
            {
                if(DB.GetDecryptionValue<string>(banwardRow[(int)checkType]) == "TRUE")
                {
                    string usedBanword = string.Empty;
                    usedBanword = DB.GetDecryptionValue<string>(banwardRow[5]);

                    if (!Int64.TryParse(usedBanword, out num))
                    {
                        usedBanword = usedBanword.ToLower();
                    }

                    // Builds a string of '*' as long as the word. string.Replace then swaps every
                    // occurrence of the word at once.
                    string remake = null;
                    for (int usedBanwordIndex = 0; usedBanwordIndex < usedBanword.Length; ++usedBanwordIndex)
                    {
                        remake += "*";
                    }
                    result = result.Replace(usedBanword, remake);
                }
            }
            else
            {
                break;
            }
        }

        //랭귀지에 따라서 다른 컬럼도 비교
        if(LocalizationManager.Instance.m_banWordDBType != DB_banword_filter.English)
        {
            // The language-specific column is masked the same way when the current localization is
            // not English.
            for(int i=1; i<=banwardCount; ++i)
            {
                List<object> banwardRow = banwardTable[i] as List<object>;
                if(banwardRow[(int)LocalizationManager.Instance.m_banWordDBType] != null)
                {
                    if(DB.GetDecryptionValue<string>(banwardRow[(int)checkType]) == "TRUE")
                    {
                        string usedBanword = string.Empty;
                        usedBanword = DB.GetDecryptionValue<string>(banwardRow[(int)LocalizationManager.Instance.m_banWordDBType]);

                        if (!Int64.TryParse(usedBanword, out num))
                        {
                            usedBanword = usedBanword.ToLower();
                        }
                   		
                        string remake = null;
                        for(int index = 0; index < usedBanword.Length; ++index)
                        {
                            remake += "*";
                        }
                        result = result.Replace(usedBanword, remake);
                    }
                }
                else
                {
                    break;
                }
            }
        }

        return result;
    }
    #endregion
    #region static bool IsContainsSpeicalCharacter(string text)
    /// <summary>
    /// The pattern accepts only ASCII letters, digits and precomposed Hangul syllables, so the
    /// method returns true as soon as anything else appears, spaces included. An empty string
    /// matches the pattern and gives false. A null text throws ArgumentNullException from
    /// Regex.IsMatch.
    /// </summary>
    public static bool IsContainsSpeicalCharacter(string text)
    {
        //특수문자는 False
        string pattern = @"^[a-zA-Z0-9가-힣]*$";
        return (!Regex.IsMatch(text, pattern));
    }
    #endregion

    #region static bool IsUseOnlyEnglish(string text)
    /// <summary>
    /// True when the text has only ASCII letters and digits. An empty string also gives true.
    /// </summary>
    public static bool IsUseOnlyEnglish(string text)
    {
        string pattern = @"^[a-zA-Z0-9]*$";
        return Regex.IsMatch(text, pattern);
    }
    #endregion

    #region public static string GetQuestString(int questStringID)
    /// <summary>
    /// IDs 0 or below give null without a table read.
    /// </summary>
    public static string GetQuestString(int questStringID)
    {
        if (questStringID <= 0)
        {
            return null;
        }
        return DB.GetString(DF.TABLE.DB_quest_string, DF.DB_quest_string.quest_text, questStringID, true);
    }
    #endregion
    #region public static string GetActiveSkillExplain(int soulID, int skillNumber)
    /// <summary>
    /// The skill text marks values as &lt;tag&gt;. Tags ap_p, buff_r and buff_p each give base +
    /// per-level add × (level - 1), and skill_lv gives level × 10. Each &lt;...&gt; becomes a value
    /// color plus {n} in text order, and unit markers add the default color after them. Example:
    /// "Hit &lt;ap_p&gt;%" with base 100, add 10 and level 3 becomes "[FFF1B9]Hit
    /// [00FF24]120%[FFF1B9]". The number of placeholders must match the number of values, because
    /// only the four known tags produce a value.
    /// </summary>
    public static string GetActiveSkillExplain(int unitBaseID, int skillPos, int skillLevel)
    {
        string skillExplain = DB.GetString(DF.TABLE.DB_skill_active, DB_skill_active.skill_explain, unitBaseID + skillPos, true);
        string[] separator = new string[]{"<", ">"};
        string[] values = skillExplain.Split(separator, StringSplitOptions.RemoveEmptyEntries);
        // Level 1 or below adds nothing, and level 3 adds the per-level value twice.
        int addCount = skillLevel > 1 ? skillLevel - 1 : 0;

        int count = values.Length;
        List<float> explainValue = new List<float>();
        for (int index = 0; index < count; ++index)
        {
            string str = values[index];
            if (str != null)
            {
                switch (str)
                {
                case "ap_p":
                    {
                        float ap_per_add = DB.GetFloat(DF.TABLE.DB_skill_active, DB_skill_active.ap_per_add, unitBaseID + skillPos);
                        float ap_per = DB.GetFloat(DF.TABLE.DB_skill_active, DB_skill_active.ap_per, unitBaseID + skillPos);

                        ap_per = ap_per_add * addCount + ap_per;
                        explainValue.Add(ap_per);
                        break;
                    }
                case "buff_r":
                    {
                        float buff_runtime_add = DB.GetFloat(DF.TABLE.DB_skill_active, DB_skill_active.buff_runtime_add, unitBaseID + skillPos);
                        float buff_runtime = DB.GetFloat(DF.TABLE.DB_skill_active, DB_skill_active.buff_runtime, unitBaseID + skillPos);
                        buff_runtime = buff_runtime_add * addCount + buff_runtime;

                        explainValue.Add(buff_runtime);
                        break;
                    }
                case "buff_p":
                    {
                        float buff_per_add = DB.GetFloat(DF.TABLE.DB_skill_active, DB_skill_active.buff_per_add, unitBaseID + skillPos);
                        float buff_per = DB.GetFloat(DF.TABLE.DB_skill_active, DB_skill_active.buff_per, unitBaseID + skillPos);
                        buff_per = buff_per_add * addCount + buff_per;

                        explainValue.Add(buff_per);
                        break;
                    }
                case "skill_lv":
                    {
                        // Example: skill level 3 gives 30.
                        explainValue.Add((float)(skillLevel * 10));
                        break;
                    }
                }
            }
        }

        string seconds = LocalizationManager.Instance.GetString("SYS_game_time_seconds_01");
        int rgIdx = 0;
        // The lazy pattern matches each tag separately, so "<a> and <b>" gives {0} and {1} rather
        // than one span. rgIdx is captured by the delegate and goes up once per match.
        skillExplain = Regex.Replace(skillExplain, "<.*?>", delegate(Match m) { return SKILL_VALUE_COLOR + "{" + (rgIdx++) + "}"; });
        // Runs after the tags are replaced, so the default color is written after the unit that
        // follows each value. A literal "$" in the text marks the end of a value that has no unit.
        skillExplain = skillExplain.Replace("%", "%" + SKILL_DEFAULT_COLOR);
        skillExplain = skillExplain.Replace("Lv", "Lv" + SKILL_DEFAULT_COLOR);
        skillExplain = skillExplain.Replace(seconds, seconds + SKILL_DEFAULT_COLOR);
        skillExplain = skillExplain.Replace("$", SKILL_DEFAULT_COLOR);

        count = explainValue.Count;
        // Up to five values are put into the text. With no values, or more than five, only the
        // default color prefix is added and any {n} placeholders stay as written.
        switch (count)
        {
            case 1: skillExplain = SKILL_DEFAULT_COLOR + string.Format(skillExplain, explainValue[0]); break;
            case 2: skillExplain = SKILL_DEFAULT_COLOR + string.Format(skillExplain, explainValue[0], explainValue[1]); break;
            case 3: skillExplain = SKILL_DEFAULT_COLOR + string.Format(skillExplain, explainValue[0], explainValue[1], explainValue[2]); break;
            case 4: skillExplain = SKILL_DEFAULT_COLOR + string.Format(skillExplain, explainValue[0], explainValue[1], explainValue[2], explainValue[3]); break;
            case 5: skillExplain = SKILL_DEFAULT_COLOR + string.Format(skillExplain, explainValue[0], explainValue[1], explainValue[2], explainValue[3], explainValue[4]); break;
            default: skillExplain = skillExplain = SKILL_DEFAULT_COLOR + skillExplain; break;
        }

        return skillExplain;
    }
    #endregion

    #region GetPassiveSkillExplainFormat(int skillID, bool isValueHighlight = true)
    /// <summary>
    /// Passive text keeps {0} for the caller's string.Format. With highlighting, only the {0}
    /// placeholder gets the value color, and the default color is put back after a following "%",
    /// "$" or seconds word. Without highlighting, a "$" after "}" is just removed.
    /// </summary>
    public static string GetPassiveSkillExplainFormat(int skillID, bool isValueHighlight = true)
    {
        string seconds = LocalizationManager.Instance.GetString("SYS_game_time_seconds_01");
        string skillDesc = DB.GetString(DF.TABLE.DB_skill_passive, DF.DB_skill_passive.skill_desc, skillID, true);
        if (isValueHighlight)
        {
            skillDesc = skillDesc.Replace("{0}", SKILL_VALUE_COLOR + "{0}");
            skillDesc = skillDesc.Replace("}%", "}%" + SKILL_DEFAULT_COLOR);
            skillDesc = skillDesc.Replace("}$", "}" + SKILL_DEFAULT_COLOR);
            skillDesc = skillDesc.Replace("}" + seconds, "}" + seconds + SKILL_DEFAULT_COLOR);
            skillDesc = SKILL_DEFAULT_COLOR + skillDesc;
        }
        else
        {
            skillDesc = skillDesc.Replace("}$", "}");
        }
        
        return skillDesc;
    }
    #endregion

    #region SetEquipRandomOptionExplain(UILabel label, EquipmentData equipData)
    /// <summary>
    /// Clears the label, then appends one formatted line per random option, with the value written
    /// by GetFloatString. A newline is added after every entry whose key differs from the last
    /// entry's key. An empty option list leaves the label empty.
    /// </summary>
    public static void SetEquipRandomOptionExplain(UILabel label, EquipmentData equipData)
    {
        label.text = string.Empty;
        Dictionary<int, float> randomList = equipData.GetRandomOptionList();
        foreach (KeyValuePair<int, float> entry in randomList)
        {
            label.text += string.Format(GetPassiveSkillExplainFormat(entry.Key, false), Util.GetFloatString(entry.Value));
            if (entry.Key != randomList.Last().Key)
            {
                label.text += "\n";
            }
        }
    }
    #endregion

    #region SetEquipSetExplain(UILabel label, int setID)
    /// <summary>
    /// The set's passive text is filled with its value, then the localized set template receives
    /// the enable count and that text as its first and second format arguments.
    /// </summary>
    public static void SetEquipSetExplain(UILabel label, int setID)
    {
        int enableCount = DB.GetInt(DF.TABLE.DB_equipment_set, DB_equipment_set.enable_count, setID);
        int passiveID = DB.GetInt(DF.TABLE.DB_equipment_set, DB_equipment_set.passive_id, setID);
        float passiveVal = DB.GetFloat(DF.TABLE.DB_equipment_set, DB_equipment_set.passive_val, setID);

        string explain = string.Format(Util.GetPassiveSkillExplainFormat(passiveID, false), Util.GetFloatString(passiveVal));
        label.text = string.Format(LocalizationManager.Instance.GetString("SYS_equipment_seteffect_01"), enableCount, explain);
    }
    #endregion

    #region static UpdateUnitAniCamera(MonoBehaviour panelObject, Rect viewportRect = default(Rect))
    /// <summary>
    /// Sets the unit animation camera's viewport. A rect with a positive width or height is used as
    /// given; default(Rect), which has zero size, falls back to the UIOverModel's stored rect.
    /// Returns false when the panel has no UIOverModel or its parent has no Camera.
    /// </summary>
    public static bool UpdateUnitAniCamera(MonoBehaviour panelObject, Rect viewportRect = default(Rect))
    {
        UIOverModel uiom = panelObject.GetComponent<UIOverModel>();
        if (uiom != null)
        {
            Camera unitAniCamera = uiom.m_unitAniParent.GetComponent<Camera>();
            if (unitAniCamera != null)
            {
                if (viewportRect.size.x > 0 || viewportRect.size.y > 0)
                {
                    unitAniCamera.rect = viewportRect;
                }
                else
                {
                    unitAniCamera.rect = uiom.m_viewportRect;
                }
                return true;
            }
        }
        return false;
    }
    #endregion

    #region static GetSoundNameFromMaterial(material)
    /// <summary>
    /// Random.Range with int bounds excludes the top, so the suffix is 1, 2 or 3; for example
    /// material 5 can give "wood_02". Materials 1 to 4 share the "normal" set, and unknown
    /// materials give an empty name.
    /// </summary>
    public static string GetSoundNameFromMaterial(int material)
    {
        int random = UnityEngine.Random.Range(1, 4);
        switch (material)
        {
        case 1: return "normal_0" + random;
        case 2: return "normal_0" + random;
        case 3: return "normal_0" + random;
        case 4: return "normal_0" + random;
        case 5: return "wood_0" + random;
        case 6: return "ice_0" + random;
        case 7: return "fire_0" + random;
        case 8: return "stone_0" + random;
        case 9: return "bone_0" + random;
        default: return string.Empty;
        }
    }
    #endregion

    #region public static int GetRequireStamina(GAME_MODE gameMode)
    /// <summary>
    /// For story mode the cost is read from the result table chosen by App.Instance.GameMode and
    /// the selected difficulty. The row whose columns 1 and 2 equal the selected area and stage
    /// gives the stamina in column 7. Week, unity and infinite tower always cost 3. Modes not
    /// listed cost 0.
    /// </summary>
    public static int GetRequireStamina(GAME_MODE gameMode)
    {
        int requireStamina = 0;
        switch (gameMode)
        {
        case GAME_MODE.STORY_EP1:
            {
                TABLE stageResultTable = Util.GetStageResultTable(App.Instance.GameMode);
                List<object> stageResultData = DB.GetTable(stageResultTable).Values.ToList();
                for (int cur = stageResultData.Count, index = 0; index < cur; ++index)
                {
                    List<object> row = stageResultData[index] as List<object>;

                    Int64 column_area = DB.GetDecryptionValue<Int32>(row[1]);
                    Int64 column_stage = DB.GetDecryptionValue<Int32>(row[2]);

                    if (App.Instance.m_selected_area == column_area && App.Instance.m_selected_stage == column_stage)
                    {
                        requireStamina = DB.GetDecryptionValue<Int32>(row[7]);
                        break;
                    }
                }
                break;
            }
        case GAME_MODE.WEEK:    requireStamina = 3; break;
        case GAME_MODE.UNITY_STONE: requireStamina = 3; break;
        case GAME_MODE.INFINITE_TOWER: requireStamina = 3; break;
        case GAME_MODE.EXPLORER:
            {
                // Explorer cost grows with difficulty: 5, 10 or 15. Difficulties above Hard
                // fall through to 0.
                if (App.Instance.m_selectedStageLevel == BattleStageLevel.Easy)
                {
                    requireStamina = 5;
                }
                else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Normal)
                {
                    requireStamina = 10;
                }
                else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Hard)
                {
                    requireStamina = 15;
                }
                break;
            }
        }
        return requireStamina;
    }
    #endregion

    #region static GetSoundNameFromSwish() - 배틀 스킬 Swish
    /// <summary>
    /// Picks one of three swish clips, suffix 1 to 3.
    /// </summary>
    public static string GetSoundNameFromSwish()
    {
        int random = UnityEngine.Random.Range(1, 4);
        return "swish_0" + random;
    }
    #endregion

    #region static void PlaySoundGoods(ITEM_INFO_TYPE)
    /// <summary>
    /// Loads the purchase clip for the goods type from "Sounds/UISound" and plays it. Types not
    /// listed play nothing.
    /// </summary>
    public static void PlaySoundGoods(ITEM_INFO_TYPE type)
    {
        switch (type)
        {
        case ITEM_INFO_TYPE.GOLD:
            SoundManager.PlaySFX(Util.LoadAudioClip("buy_gold01", "Sounds/UISound")); break;
        case ITEM_INFO_TYPE.GEM:
            SoundManager.PlaySFX(Util.LoadAudioClip("buy_diamond01", "Sounds/UISound")); break;
        case ITEM_INFO_TYPE.FRIEND:
        case ITEM_INFO_TYPE.STAMINA:
        case ITEM_INFO_TYPE.STAMINA_SWORD:
            SoundManager.PlaySFX(Util.LoadAudioClip("buy_shoes01", "Sounds/UISound")); break;
        case ITEM_INFO_TYPE.STAMINA_KEY:
            SoundManager.PlaySFX(Util.LoadAudioClip("buy_key_01", "Sounds/UISound")); break;
        case ITEM_INFO_TYPE.TICKET:
        case ITEM_INFO_TYPE.SOULPIECE:
        case ITEM_INFO_TYPE.ITEM:
            SoundManager.PlaySFX(Util.LoadAudioClip("buy_scroll_01", "Sounds/UISound")); break;
        case ITEM_INFO_TYPE.ARCANESTONE:
            SoundManager.PlaySFX(Util.LoadAudioClip("buy_arcanestone_01", "Sounds/UISound")); break;
        case ITEM_INFO_TYPE.RUBY:
            SoundManager.PlaySFX(Util.LoadAudioClip("buy_ruby_01", "Sounds/UISound")); break;
        case ITEM_INFO_TYPE.TOPAZ:
            SoundManager.PlaySFX(Util.LoadAudioClip("buy_topaz_01", "Sounds/UISound")); break;
        }
    }
    #endregion

    #region void PlaySoundGoods(ItemType type)
    /// <summary>
    /// Same mapping for ItemType, grouping the piece, ticket, scroll and item types under the
    /// scroll sound.
    /// </summary>
    public static void PlaySoundGoods(ItemType type)
    {
        switch (type)
        {
        case ItemType.Gold:
            SoundManager.PlaySFX(Util.LoadAudioClip("buy_gold01", "Sounds/UISound")); break;
        case ItemType.Jewel:
            SoundManager.PlaySFX(Util.LoadAudioClip("buy_diamond01", "Sounds/UISound")); break;
        case ItemType.PlayPoint:
        case ItemType.Friend:
            SoundManager.PlaySFX(Util.LoadAudioClip("buy_shoes01", "Sounds/UISound")); break;
        case ItemType.Stamina_Key:
            SoundManager.PlaySFX(Util.LoadAudioClip("buy_key_01", "Sounds/UISound")); break;

        case ItemType.Ruby:
            SoundManager.PlaySFX(Util.LoadAudioClip("buy_ruby_01", "Sounds/UISound")); break;
        case ItemType.ClearTicket:
        case ItemType.EQUIPMENT_PIECE:
        case ItemType.SoulPiece:
        case ItemType.TOWER_PIECE:
        case ItemType.SCROLL:
        case ItemType.Item:
        case ItemType.Stamina_Sword:
            SoundManager.PlaySFX(Util.LoadAudioClip("buy_scroll_01", "Sounds/UISound")); break;
        case ItemType.ArcaneStone:
            SoundManager.PlaySFX(Util.LoadAudioClip("buy_arcanestone_01", "Sounds/UISound")); break;
        case ItemType.Topaz:
            SoundManager.PlaySFX(Util.LoadAudioClip("buy_topaz_01", "Sounds/UISound")); break;
        }
    }
    #endregion

    #region void PlaySoundGoods(PriceType type)
    /// <summary>
    /// Only four price types have a purchase sound; any other price type is silent.
    /// </summary>
    public static void PlaySoundGoods(PriceType type)
    {
        switch (type)
        {
        case PriceType.GOLD:
            SoundManager.PlaySFX(Util.LoadAudioClip("buy_gold01", "Sounds/UISound")); break;
        case PriceType.JEWEL:
            SoundManager.PlaySFX(Util.LoadAudioClip("buy_diamond01", "Sounds/UISound")); break;
        case PriceType.RUBY:
            SoundManager.PlaySFX(Util.LoadAudioClip("buy_ruby_01", "Sounds/UISound")); break;
        case PriceType.TOPAZ:
            SoundManager.PlaySFX(Util.LoadAudioClip("buy_topaz_01", "Sounds/UISound")); break;
        }
    }
    #endregion
    
    #region GetSkillAnimationName(TYPE_ANI_ACTION_SKILL_DEFAULT animationSkillType, int animationNumber)
    /// <summary>
    /// Joins "skill", the number and the action suffix. Example: (skill_start, 2) gives
    /// "skill2_start". Unlisted types give an empty string.
    /// </summary>
    public static string GetSkillAnimationName(TYPE_ANI_ACTION_SKILL_DEFAULT animationSkillType, int animationNumber)
    {
        switch (animationSkillType)
        {
            case TYPE_ANI_ACTION_SKILL_DEFAULT.skill: return "skill" + animationNumber;
            case TYPE_ANI_ACTION_SKILL_DEFAULT.skill_start: return "skill" + animationNumber + "_start";
            case TYPE_ANI_ACTION_SKILL_DEFAULT.skill_move: return "skill" + animationNumber + "_move";
            case TYPE_ANI_ACTION_SKILL_DEFAULT.skill_end: return "skill" + animationNumber + "_end";
            case TYPE_ANI_ACTION_SKILL_DEFAULT.skill_attack: return "skill" + animationNumber + "_attack";
            default: return string.Empty;
        }
    }
    #endregion

    #region CheckForOtherInstances<T>(T component)
    /// <summary>
    /// Resources.FindObjectsOfTypeAll also returns inactive objects and loaded assets such as
    /// prefabs carrying T, so those count toward the total. When more than one is found, the whole
    /// GameObject of the component passed in is destroyed, not just the component, and true is
    /// returned. Unity performs the Destroy at the end of the frame.
    /// </summary>
    public static bool CheckForOtherInstances<T>(T component) where T : MonoBehaviour
    {
        //싱글톤 컴포넌트가 여러개일때 버그가 있을 수도 있기때문에 그런 상황을 체크하기위한 클래스.
        //복사본 발견시 복사본 객체를 삭제한다.
        T[] all = (T[])(object)Resources.FindObjectsOfTypeAll(typeof(T));
        if(all.Length > 1)
        {
            UnityEngine.Object.Destroy(component.gameObject);
            return true;
        }
        return false;
    }
    #endregion

    #region IsItemFull(itemID, itemDropType, dropItemID, itemCount)
    /// <summary>
    /// Parses the item type from the item_info row, upper-cased, then checks it with the item info
    /// ID doubling as the item ID.
    /// </summary>
    public static bool IsItemFull(int itemInfoID, int itemCount = 0)
    {
        ITEM_INFO_TYPE itemInfoType = GetEnumType<ITEM_INFO_TYPE>(DB.GetString(DF.TABLE.DB_item_info, DB_item_info.item_type, itemInfoID));
        return IsItemFull(itemInfoType, itemCount, itemInfoID);
    }

    /// <summary>
    /// Adds itemCount to the current amount and compares it with a fixed cap: 999999999 for
    /// currencies and tickets, 9999 for the stamina kinds, 999 per stacked item. Example: gold
    /// 999999000 + 1000 passes the cap, so a popup is shown and true is returned. Equipment and
    /// souls compare the current list size with the limit and offer a dialog that opens the
    /// matching page.
    /// </summary>
    public static bool IsItemFull(ITEM_INFO_TYPE itemType, int itemCount = 0, int itemID = 0)
    {
        switch (itemType)
        {
            case ITEM_INFO_TYPE.GOLD:
                if (App.Instance.m_userData.Gold + itemCount > 999999999L)
                {
                    PopupManager.Instance.InstSimpleMessagePopup("SYS_full_have_01", true);
                    return true;
                }
                break;
            case ITEM_INFO_TYPE.GEM:
                if (App.Instance.m_userData.Jewel + itemCount > 999999999)
                {
                    PopupManager.Instance.InstSimpleMessagePopup("SYS_full_have_01", true);
                    return true;
                }
                break;
            case ITEM_INFO_TYPE.STAMINA:            //스태미나
                if (App.Instance.m_userData.Stamina + itemCount > 9999)
                {
                    PopupManager.Instance.InstSimpleMessagePopup("SYS_full_have_01", true);
                    return true;
                }
                break;
            case ITEM_INFO_TYPE.STAMINA_KEY:            //스태미나
                if (App.Instance.m_userData.StaminaKey + itemCount > 9999)
                {
                    PopupManager.Instance.InstSimpleMessagePopup("SYS_full_have_01", true);
                    return true;
                }
                break;
            case ITEM_INFO_TYPE.STAMINA_SWORD:            //스태미나
                if (App.Instance.m_userData.StaminaSword + itemCount > 9999)
                {
                    PopupManager.Instance.InstSimpleMessagePopup("SYS_full_have_01", true);
                    return true;
                }
                break;
            case ITEM_INFO_TYPE.TICKET:       //소탕권
                if (App.Instance.m_userData.m_vipData.ClearTicket + itemCount > 999999999)
                {
                    PopupManager.Instance.InstSimpleMessagePopup("SYS_full_have_01", true);
                    return true;
                }
                break;
            case ITEM_INFO_TYPE.ARCANESTONE:       //마석
                if (App.Instance.m_userData.ArcaneStone + itemCount > 999999999)
                {
                    PopupManager.Instance.InstSimpleMessagePopup("SYS_full_have_01", true);
                    return true;
                }
                break;
            case ITEM_INFO_TYPE.RUBY:
                if (App.Instance.m_userData.Ruby + itemCount > 999999999)
                {
                    PopupManager.Instance.InstSimpleMessagePopup("SYS_full_have_01", true);
                    return true;
                }
                break;
            case ITEM_INFO_TYPE.TOPAZ:
                if (App.Instance.m_userData.Topaz + itemCount > 999999999)
                {
                    PopupManager.Instance.InstSimpleMessagePopup("SYS_full_have_01", true);
                    return true;
                }
                break;
            case ITEM_INFO_TYPE.ITEM:
                // An item the player does not own yet gives null here and is never reported full.
                ItemData item = App.Instance.GetItemData(itemID);
                if (item != null && item.ItemCount + itemCount > 999)
                {
                    PopupManager.Instance.InstSimpleMessagePopup("SYS_full_have_01", true);
                    return true;
                }
                break;
            case ITEM_INFO_TYPE.EQUIPMENT:
            case ITEM_INFO_TYPE.GAMBLE_EQUIPMENT:
                // The current list size is compared with the limit without adding itemCount.
                if (App.Instance.m_equipmentList.Count > App.Instance.m_userData.m_equipmentLimitCount)
                {
                    ShowOkDialog("SYS_equipment_slotfull_01", OpenEquipmentPage);
                    return true;
                }
                break;
            case ITEM_INFO_TYPE.SOUL:
            case ITEM_INFO_TYPE.GAMBLE_SOUL:
                if (App.Instance.m_gameUnitList.Count > App.Instance.m_userData.m_unitLimitCount)
                {
                    ShowOkDialog("SYS_hero_slotfull_01", OpenUnitListPage);
                    return true;
                }
                break;
        }
        
        return false;
    }
    #endregion

    #region public static void OpenUnitListPage()
    public static void OpenUnitListPage()
    {
        sgs_PanelManager.ShowScreen("UnitScreen", "all", false, false, false, false, false);
    }
    #endregion

    #region public static void OpenEquipmentPage()
    /// <summary>
    /// The reservation flag is set right after the unit screen is opened, so
    /// PageUnitScreen.Instance must exist once ShowScreen returns.
    /// </summary>
    public static void OpenEquipmentPage()
    {
        OpenUnitListPage();
        PageUnitScreen.Instance.m_isReservedChangeEquipmentView = true;
    }
    #endregion

    #region ConvertSecondsToTimeText(seconds)
    /// <summary>
    /// Splits the seconds into days, hours, minutes and seconds. Example: 90061 gives 1 day
    /// (leaving 3661), 1 hour (61), 1 minute and 1 second. Zero days, hours or minutes are left
    /// out, but seconds are always written, so 3600 reads as 1 hour then 0 seconds. Parts are
    /// separated by two spaces.
    /// </summary>
    public static string ConvertSecondsToTimeText(long seconds)
    {
        StringBuilder sb = new StringBuilder();
        
        long day = seconds / 86400;
        seconds %= 86400;
        long hours = seconds / 3600;
        seconds %= 3600;
        long minutes = seconds / 60;
        seconds %= 60;

        if (day > 0)
        {
            sb.Append(day.ToString());
            sb.Append(LocalizationManager.Instance.GetString("SYS_game_time_day_01"));
            sb.Append("  ");
        }
        if (hours > 0)
        {
            sb.Append(hours.ToString());
            sb.Append(LocalizationManager.Instance.GetString("SYS_game_time_hours_01"));
            sb.Append("  ");
        }
        if (minutes > 0)
        {
            sb.Append(minutes.ToString());
            sb.Append(LocalizationManager.Instance.GetString("SYS_game_time_minute_01"));
            sb.Append("  ");
        }
        sb.Append(seconds.ToString());
        sb.Append(LocalizationManager.Instance.GetString("SYS_game_time_seconds_01"));

        return sb.ToString();
    }
    #endregion
    // 부모 Transform 변경하면서 position, localScale 초기화 방지.
    public static void AttachToParent(Transform tr, Transform parent)
    {
        // Setting Transform.parent keeps the world pose and so changes the local values. They are
        // saved here and written back after reparenting.
        Vector3 tempPos = tr.localPosition;
        Vector3 tempScale = tr.localScale;
        tr.parent = parent;
        tr.localPosition = tempPos;
        tr.localScale = tempScale;
    }

    #region IsMacthCondition(List<object> row)
    /// <summary>
    /// Column 1 is the area, 2 the stage and 0 an optional main quest index. A row matches only at
    /// the selected area and stage. Rows with a quest index match only while that is the current
    /// main quest. Rows without one match unless isOnlyQuest is set.
    /// </summary>
    public static bool IsMatchStageCondition(List<object> row, bool isOnlyQuest = false)
    {
        Int64 column_area = DB.GetDecryptionValue<Int32>(row[1]);
        Int64 column_stage = DB.GetDecryptionValue<Int32>(row[2]);
        object column_end_con = row[0];

        if (App.Instance.m_selected_area == column_area && App.Instance.m_selected_stage == column_stage)
        {
            if (column_end_con != null)
            {
                if (App.Instance.m_mainQuestData != null && App.Instance.m_mainQuestData.QuestIndex == DB.GetDecryptionValue<Int32>(column_end_con))
                {
                    return true;
                }
            }
            else if(isOnlyQuest == false)
            {
                return true;
            }
        }
        return false;
    }
    #endregion

    #region GetVipExp(productId)
    /// <summary>
    /// Scans shop_money rows for one whose column 11 equals productId (an exact, case-sensitive
    /// match) and returns its column 5. No match gives 0.
    /// </summary>
    public static int GetVipExp(string productId)
    {
        int result = 0;

        TABLE table = DF.TABLE.DB_shop_money;
        Dictionary<Int32, object> shop = DB.GetTable(table);
        foreach (KeyValuePair<Int32, object> shopEntry in shop)
        {
            List<object> row = shopEntry.Value as List<object>;
            string apyStoreID = DB.GetDecryptionValue<string>(row[11]);
            if (apyStoreID != null && apyStoreID.Equals(productId))
            {
                result = DB.GetDecryptionValue<Int32>(row[5]);
                break;
            }
        }

        return result;
    }
    #endregion

    #region IsOpenVIPContents(DB_VIP_Service vipRow)
    /// <summary>
    /// Looks up the service column in the row of the player's current VIP level. A value of 1 or
    /// more counts as open.
    /// </summary>
    public static bool IsOpenVIPContents(Enum vipRow)
    {
        return DB.GetInt(TABLE.DB_VIP_Service, vipRow, App.Instance.m_userData.m_vipData.VipLevel) >= 1;
    }

    /// <summary>
    /// Returns the first VIP level from 1 to 16 whose service value is exactly 1. If none, it
    /// returns 17, one more than the highest level checked.
    /// </summary>
    public static int GetOpenedVIPContentsLevel(Enum vipRow)
    {
        for (int vipLevel = 1; vipLevel <= 16; ++vipLevel)
        {
            if (DB.GetInt(TABLE.DB_VIP_Service, vipRow, vipLevel) == 1)
            {
                return vipLevel;
            }
        }
        return 16 + 1;
    }
    #endregion

    #region GetArenaHonorLevel
    /// <summary>
    /// Sorts rows by key, then counts thresholds in column 0 up to the first one above honorExp.
    /// Example: thresholds 0, 100 and 300 with exp 150 give level 2; exp below the first threshold
    /// gives 0. An empty table logs an error and gives 0.
    /// </summary>
    public static int GetArenaHonorLevel(int honorExp)
    {
        List<KeyValuePair<Int32, object>> honorExpTable = Enumerable.ToList(DB.GetTable(DF.TABLE.DB_honor));
        honorExpTable.Sort(
            (cmp1, cmp2) => cmp1.Key.CompareTo(cmp2.Key)
            );

        Int32 tableCount = honorExpTable.Count;

        if (honorExpTable.Count < 1)
        {
            Debug.LogError("Honor_Table이 없습니다.");
            return 0;
        }
        int level = 0;
        for (int index = 0; index < tableCount; index++)
        {
            List<object> row = honorExpTable[index].Value as List<object>;

            Int32 column_limit_honor = DB.GetDecryptionValue<Int32>(row[0]);

            if (column_limit_honor > honorExp)
            {
                break;
            }
            level = index + 1;
        }

        return level;
    }
    #endregion

    #region GetLimitCondition(limitCondition)
    /// <summary>
    /// Each ';'-separated name sets one bit, grouped by type (bits 1-6), job (10-14), sex and
    /// soullist (16-18, 22) and attack kind (26-27). Example: "light;melee" gives 2 + 2048 = 2050.
    /// Names are case-sensitive; an undefined name parses to LimitCondition's zero value and sets
    /// whichever bit that value's case sets, if any. Empty input gives 0.
    /// </summary>
    public static int GetLimitCondition(string limitCondition)
    {
        if (string.IsNullOrEmpty(limitCondition))
        {
            Debug.Log("[Util-GetLimitCondition] The entrance limit condition is invalid.");
            return 0;
        }

        int result = 0;

        string[] limitConditionValue = limitCondition.Split(';');
        for (int index = 0; index < limitConditionValue.Length; ++index)
        {
            // Empty pieces from doubled or trailing separators are logged and skipped rather than
            // parsed.
            if (string.IsNullOrEmpty(limitConditionValue[index]))
            {
                Debug.LogWarning("[Util-GetLimitCondition] The entrance limit condition " + index + " is invalid. There is a problem with the DB.");
                continue;
            }

            LimitCondition condition = Util.GetEnumType<LimitCondition>(limitConditionValue[index], false);
            switch (condition)
            {
                // type
                case LimitCondition.light:      result |= (1 << 1); break;
                case LimitCondition.darkness:   result |= (1 << 2); break;
                case LimitCondition.nature:     result |= (1 << 3); break;
                case LimitCondition.creation:   result |= (1 << 4); break;
                case LimitCondition.destruction:result |= (1 << 5); break;
                case LimitCondition.free:       result |= (1 << 6); break;

                // job
                case LimitCondition.tanker:     result |= (1 << 10); break;
                case LimitCondition.melee:      result |= (1 << 11); break;
                case LimitCondition.ranged:     result |= (1 << 12); break;
                case LimitCondition.supporter:  result |= (1 << 13); break;
                case LimitCondition.material:   result |= (1 << 14); break;

                // sex
                case LimitCondition.male:       result |= (1 << 16); break;
                case LimitCondition.female:     result |= (1 << 17); break;
                case LimitCondition.neuter:     result |= (1 << 18); break;
                case LimitCondition.soullist:     result |= (1 << 22); break;
                
                // atk
                case LimitCondition.physical:   result |= (1 << 26); break;
                case LimitCondition.magical:    result |= (1 << 27); break;
            }
        }
        return result;
    }
    #endregion

    #region LoadAudioClip(clipName, path)
    /// <summary>
    /// A null or empty path uses SoundManager's single-argument Load; otherwise the clip is loaded
    /// from the given folder.
    /// </summary>
    public static AudioClip LoadAudioClip(string clipName, string path = "Sounds/SFX/", bool isLock = false)
    {
        if (!string.IsNullOrEmpty(path))
        {
            return SoundManager.Load(clipName, path);
        }
        else
        {
            return SoundManager.Load(clipName);
        }
    }
    #endregion

    #region static AudioSource PlayVoiceAudioClip(...)
    /// <summary>
    /// Builds "&lt;sound_type&gt;_&lt;voice&gt;_&lt;two-digit number&gt;" inside
    /// "Sounds/voice_soulist/&lt;sound_type&gt;/" or "Sounds/voice_default/&lt;sound_type&gt;/".
    /// Example: non-soullist "abc", DEATH, number 2 loads "Sounds/voice_default/abc/abc_death_02".
    /// Soullist skill voices instead load the active skill's unique_id from the "active_skill"
    /// folder. The clip is played through SoundManager and its AudioSource returned.
    /// </summary>
    public static AudioSource PlayVoiceAudioClip(int baseID, SFX_VOICE_TYPE voiceType, int fileNumber = 1, bool isRandom = false, int skillNumber = 0)
    {
        bool isSoullist = CardData.IsSoullist(baseID);

        string fileName = DF.TABLE.DB_soul_base.GetString(DF.DB_soul_base.sound_type, baseID, false);

        string voiceName = string.Empty;
        switch (voiceType)
        {
        case SFX_VOICE_TYPE.DEATH: voiceName = "death"; break;
        case SFX_VOICE_TYPE.SCREAM: voiceName = "scream"; break;
        case SFX_VOICE_TYPE.SHOUT: voiceName = "shout"; break;
        case SFX_VOICE_TYPE.GET_SOUL: voiceName = "get"; break;
        // Soullists use their own advance line; other units reuse their shout line for the same
        // event.
        case SFX_VOICE_TYPE.LEADER_ADVANCE: voiceName = (isSoullist ? "advance" : "shout"); break;
        case SFX_VOICE_TYPE.SKILL: voiceName = "shout"; break;
        case SFX_VOICE_TYPE.VICTORY: voiceName = "victory"; break;
        }

        if (isRandom)
        {
            int maxFileNumber = 1;
            if (isSoullist)
            {
                switch (voiceType)
                {
                case SFX_VOICE_TYPE.DEATH: maxFileNumber = 2; break;
                case SFX_VOICE_TYPE.SCREAM: maxFileNumber = 1; break;
                case SFX_VOICE_TYPE.SHOUT: maxFileNumber = 1; break;
                case SFX_VOICE_TYPE.GET_SOUL: maxFileNumber = 1; break;
                case SFX_VOICE_TYPE.LEADER_ADVANCE: maxFileNumber = 2; break;
                case SFX_VOICE_TYPE.SKILL: break;
                case SFX_VOICE_TYPE.VICTORY: maxFileNumber = 2; break;
                }
            }
            else
            {
                switch (voiceType)
                {
                case SFX_VOICE_TYPE.DEATH: maxFileNumber = 3; break;
                case SFX_VOICE_TYPE.SCREAM: maxFileNumber = 3; break;
                case SFX_VOICE_TYPE.SHOUT: maxFileNumber = 3; break;
                case SFX_VOICE_TYPE.GET_SOUL: maxFileNumber = 1; break;
                case SFX_VOICE_TYPE.LEADER_ADVANCE: maxFileNumber = 3; break;
                case SFX_VOICE_TYPE.SKILL: maxFileNumber = 3; break;
                case SFX_VOICE_TYPE.VICTORY: maxFileNumber = 1; break;
                }
            }
            if (maxFileNumber > 1)
            {
                // The int Random.Range excludes the top, so adding one makes maxFileNumber itself
                // possible; a maximum of 3 gives 1, 2 or 3.
                maxFileNumber = UnityEngine.Random.Range(1, maxFileNumber + 1);
            }
            // In random mode the caller's fileNumber is replaced by the chosen number.
            fileNumber = maxFileNumber;
        }

        string folderPath = isSoullist ? "Sounds/voice_soulist/" : "Sounds/voice_default/";
        // The "00" format pads to two digits: 2 gives "02", and 12 stays "12".
        string fileNameFull = fileName + "_" + voiceName + "_" + fileNumber.ToString("00");

        if ((voiceType == SFX_VOICE_TYPE.SKILL) && isSoullist)
        {
            folderPath = "Sounds/voice_soulist/active_skill/";
            // Row baseID + skillNumber of the active skill table supplies the clip name for
            // soullist skill voices, and the folder is replaced with the shared active skill
            // folder.
            fileNameFull = DB.GetInt(DF.TABLE.DB_skill_active, DF.DB_skill_active.unique_id, baseID + skillNumber).ToString();
        }
        else
        {
            folderPath += (fileName + "/");
        }
        
        return SoundManager.PlaySFX(SoundManager.Load(fileNameFull, folderPath));
    }
    #endregion

    /// <summary>
    /// Reads the saved frame rate level and resets it to 0 when it falls outside 0 to 2. It then
    /// indexes the in-game or lobby frame rate array, so both arrays need at least three entries.
    /// </summary>
    public static int GetTargetFrameRate(bool isInGame = true)
    {
        int level = PrivateDBManager.Instance.m_gameSetting.m_frameRateLevel;
        if(level < 0 || level > 2)
        {
            level = 0;
        }

        if(isInGame)
        {
            return LobbyValues.APPLICATION_FRAMERATE_INGAME[level];
        }
        else
        {
            return LobbyValues.APPLICATION_FRAMERATE_LOBBY[level];
        }
    }
}
