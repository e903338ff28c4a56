/*
 * Lazily creates a single pool manager around three PathologicalGames spawn pools, named
 * "SkillEffect", "StatResultText" and "Units". On first access, Instance finds or creates the
 * component and binds each pool. A pool already registered under its name in PoolManager.Pools is
 * reused; otherwise one is created on the GameObject named "GamePoolManager". The Add methods load
 * a prefab and register it once, with one preloaded instance, culling of despawned copies above 10
 * after a one-second delay, and no instance limit. Spawn, Despawn and IsSpawned pass straight to
 * the pool. OnDestroy drops every reference so the next Instance access binds again.
 */
using UnityEngine;

public class GamePoolManager : MonoBehaviour {

    #region Properties
    
    private static GamePoolManager msInstance = null;
    public static GamePoolManager Instance
    {
        get
        {
            // Every rebinding of msInstance runs the three Set methods; each one acts only while
            // its field is null.
            if (null == msInstance)
            {
                // FindObjectOfType()를 이용하여 hierarchy에 있는 instance 얻기.
                msInstance = FindObjectOfType(typeof(GamePoolManager)) as GamePoolManager;
                if (null == msInstance)
                {
                    // 얻어오지 못했다면 hierarchy에 gameobject를 만들고, 스크립트 인스턴스 추가.
                    GameObject container = new GameObject("GamePoolManager");
                    msInstance = container.AddComponent(typeof(GamePoolManager)) as GamePoolManager;
                }
                
                msInstance.SetSkillEffectPool();
                msInstance.SetStatResultTextPool();
                msInstance.SetUnitsPool();
            }

            return msInstance;
        }
    }
    
    PathologicalGames.SpawnPool mSkillEffectPool;
    PathologicalGames.SpawnPool mStatResultTextPool;
    PathologicalGames.SpawnPool mUnitsPool;
    
    #endregion

    #region Functions
    
    void OnDestroy()
    {
    	mSkillEffectPool = null;
    	mStatResultTextPool = null;
    	mUnitsPool = null;
    
        // 해당 gameobject가 destroy되었을때 관련 레퍼런스가 남아있지 않도록 null 처리.
        msInstance = null;
    }

	/// <summary>
	/// GameObject.Find looks up by exact name, so if the manager's object has another name this
	/// returns null. The pool field then stays null and the Add methods skip registration.
	/// </summary>
	PathologicalGames.SpawnPool	CreateSpawnPool(string poolName)
	{
        GameObject thisObject = null;
        try {
            // GamePoolManager 검색.
	        thisObject = GameObject.Find("GamePoolManager");
        }
        catch(System.SystemException exception) {
            throw new System.SystemException("GameObject name 'GamePoolManager' not found. ");
        }

        if( thisObject ) {

            // map에 추가 & 리턴.
            return PathologicalGames.PoolManager.Pools.Create(poolName, thisObject);
        }

        return null;
    }
    
    /// <summary>
    /// Reusing an existing pool of the same name keeps a pool that outlived a previous manager
    /// instead of creating a duplicate.
    /// </summary>
    void	SetSkillEffectPool()
	{
        if( null == mSkillEffectPool )
        {
            string poolName = "SkillEffect";
            
            if( PathologicalGames.PoolManager.Pools.ContainsKey(poolName) ) {
                mSkillEffectPool = PathologicalGames.PoolManager.Pools[poolName];
            }
            else {
                mSkillEffectPool = CreateSpawnPool(poolName);
            }
        }
	}
    
    /// <summary>
    /// Builds the folder as pathName followed by subpathName and a slash; "ui/prefabs/Ingame/" with
    /// subpath "Fx" gives "ui/prefabs/Ingame/Fx/". An empty subpath uses pathName alone.
    /// </summary>
    public void AddSkillEffectPool(string effectName, string pathName, string subpathName)
	{
        if( string.IsNullOrEmpty(effectName) == true ) {
            return;
        }
        
        System.Text.StringBuilder fileName = new System.Text.StringBuilder(pathName);
        if (!string.IsNullOrEmpty(subpathName)) {
	        fileName.Append(subpathName);
	        fileName.Append("/");
        }
		

        GameObject prefabEffect = null;
        try {
            prefabEffect = Util.LoadObject( effectName, typeof(GameObject), fileName.ToString(), false ) as GameObject; 
        }
        catch(System.IO.FileNotFoundException exception) {
            throw new System.IO.FileNotFoundException(string.Format("Not found effect file. File Name: '{0}'.", effectName));
        }

		if( null != prefabEffect && null != mSkillEffectPool ) {
			// Keyed by effectName, so a second call with the same name adds no second prefab pool.
			if( false == mSkillEffectPool.prefabPools.ContainsKey(effectName) ) {
			
				PathologicalGames.PrefabPool prefabPool = new PathologicalGames.PrefabPool( prefabEffect.transform );
				prefabPool.preloadAmount = 1;
				prefabPool.preloadTime = false;
				prefabPool.cullDespawned = true;
				prefabPool.cullAbove = 10;
				prefabPool.cullDelay = 1;
				prefabPool.limitInstances = false;
				mSkillEffectPool.CreatePrefabPool(prefabPool);			
			}
		}
	}
	
	// 프리팹의 인스턴스( 씬에 등록 ) 생성, 풀에 기록.
	public Transform	SpawnSkillEffect(string effectName)
	{
		Transform retTransform = mSkillEffectPool.Spawn(effectName);
        // Detaches the spawned copy from its parent so it sits at the scene root.
        retTransform.parent = null;
        return retTransform;
	}
	
	public void	DespawnSkillEffect(Transform inTransform)
	{
		mSkillEffectPool.Despawn(inTransform);
	}
	
	public bool	IsSpawnedSkillEffect(Transform inTransform)
	{
		return mSkillEffectPool.IsSpawned(inTransform);
	}
	
	/// <summary>
	/// Returns true when the pool is missing or effectName is not among its prefabs, meaning
	/// AddSkillEffectPool has to run before spawning.
	/// </summary>
	public bool InvalidSkillEffectPool(string effectName)
	{
		if( null == mSkillEffectPool ) {
			return true;
		}
		
		if( !mSkillEffectPool.prefabs.ContainsKey(effectName) ) {
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// Registers the speech and talk bubble prefabs for both sides, all from the same folder.
	/// </summary>
	public void PreloadSkillEffectPool()
	{
        AddSkillEffectPool("SkillTextBubble", "ui/prefabs/Ingame/", string.Empty);
        AddSkillEffectPool("SkillTextBubble_Enemy", "ui/prefabs/Ingame/", string.Empty);
        AddSkillEffectPool("TalkTextBubble", "ui/prefabs/Ingame/", string.Empty);
        AddSkillEffectPool("TalkTextBubble_Enermy", "ui/prefabs/Ingame/", string.Empty);
	}

    
    void	SetStatResultTextPool()
	{
        if( null == mStatResultTextPool )
        {
            string poolName = "StatResultText";
            
            if( PathologicalGames.PoolManager.Pools.ContainsKey(poolName) ) {
                mStatResultTextPool = PathologicalGames.PoolManager.Pools[poolName];
            }
            else {
                mStatResultTextPool = CreateSpawnPool(poolName);
            }
        }
	}
    
    /// <summary>
    /// Mirrors AddSkillEffectPool for the stat result text pool, with the same path building,
    /// single registration per name and pool settings.
    /// </summary>
    public void AddStatResultTextPool(string textName, string pathName, string subpathName)
	{
        if( string.IsNullOrEmpty(textName) == true ) {
            return;
        }
        
        System.Text.StringBuilder fileName = new System.Text.StringBuilder(pathName);
        if (!string.IsNullOrEmpty(subpathName)) {
	        fileName.Append(subpathName);
	        fileName.Append("/");
        }
		
        GameObject textObject = null;
        try {
            textObject = Util.LoadObject( textName, typeof(GameObject), fileName.ToString(), false ) as GameObject; 
        }
        catch(System.IO.FileNotFoundException exception) {
            throw new System.IO.FileNotFoundException(string.Format("Not found stat result text file. Text Name: '{0}'.", textName));
        }

		if( textObject && mStatResultTextPool ) {
			if( !mStatResultTextPool.prefabPools.ContainsKey(textName) ) {
			
				PathologicalGames.PrefabPool prefabPool = new PathologicalGames.PrefabPool( textObject.transform );
				prefabPool.preloadAmount = 1;
				prefabPool.preloadTime = false;
				prefabPool.cullDespawned = true;
				prefabPool.cullAbove = 10;
				prefabPool.cullDelay = 1;
				prefabPool.limitInstances = false;
				mStatResultTextPool.CreatePrefabPool(prefabPool);			
			}
		}
	}
	
	// 프리팹의 인스턴스( 씬에 등록 ) 생성, 풀에 기록.
	public Transform	SpawnStatResultText(string typeText)
	{
		Transform retTransform = mStatResultTextPool.Spawn(typeText);
        retTransform.parent = null;
        return retTransform;
	}
	
	public void	DespawnStatResultText(Transform inTransform)
	{
		mStatResultTextPool.Despawn(inTransform);
	}
	
	public bool	IsSpawnedStatResultText(Transform inTransform)
	{
		return mStatResultTextPool.IsSpawned(inTransform);
	}
	
	public bool InvalidStatResultTextPool(string typeText)
	{
		if( null == mStatResultTextPool ) {
			return true;
		}
		
		if( !mStatResultTextPool.prefabs.ContainsKey(typeText) ) {
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// Called by both game modes at Start, so every damage, heal and buff text type is registered
	/// before battle.
	/// </summary>
	public void PreloadStatResultTextPool()
	{
        AddStatResultTextPool("BuffText", "Prefabs/IngameCustom/", string.Empty);
        AddStatResultTextPool("HealText", "Prefabs/IngameCustom/", string.Empty);
        AddStatResultTextPool("DamageText", "Prefabs/IngameCustom/", string.Empty);
        AddStatResultTextPool("DamageText_Critical", "Prefabs/IngameCustom/", string.Empty);
        AddStatResultTextPool("SkillDamageText", "Prefabs/IngameCustom/", string.Empty);
        AddStatResultTextPool("SkillDamageText_Critical", "Prefabs/IngameCustom/", string.Empty);
        AddStatResultTextPool("AttributeDamageText", "Prefabs/IngameCustom/", string.Empty);
        AddStatResultTextPool("AttributeDamageText_Critical", "Prefabs/IngameCustom/", string.Empty);
	}
	
	
	void	SetUnitsPool()
	{
        if( null == mUnitsPool )
        {
            string poolName = "Units";
            
            if( PathologicalGames.PoolManager.Pools.ContainsKey(poolName) ) {
                mUnitsPool = PathologicalGames.PoolManager.Pools[poolName];
            }
            else {
                mUnitsPool = CreateSpawnPool(poolName);
            }
        }
	}

	// baseID, promotionId는 캐릭터 타입에 따른 검사.
    public void AddUnitsPool(int baseId, int promotionId) {
        GameObject prefabUnit = null;
        try {
            prefabUnit = Util.LoadCharacterObject( baseId, promotionId, false, false ) as GameObject; 
        }
        catch(System.IO.FileNotFoundException exception) {
            throw new System.IO.FileNotFoundException(string.Format("Not found character animation file. BaseID: '{0}'. PromotionID: '{1}'.", baseId, promotionId));
        }

		if( prefabUnit ) {
            string characterName = DB.GetSoulPromotion<string>(DF.DB_soul_promotion.filename, promotionId);

			// SpawnPool is a Unity object, so this check is also false for a pool whose object has
			// been destroyed.
			if( mUnitsPool && false == mUnitsPool.prefabPools.ContainsKey(characterName) ) {
			
				PathologicalGames.PrefabPool prefabPool = new PathologicalGames.PrefabPool( prefabUnit.transform );
				prefabPool.preloadAmount = 1;
				prefabPool.preloadTime = false;
				prefabPool.cullDespawned = true;
				prefabPool.cullAbove = 10;
				prefabPool.cullDelay = 1;
				prefabPool.limitInstances = false;
				mUnitsPool.CreatePrefabPool(prefabPool);			
			}
		}
	}
    
	/// <summary>
	/// A reused instance may come back inactive or with altered state. The copy is therefore
	/// activated, given a CharacterAnimation if it has none, and has its animation, colour and bone
	/// scales reset.
	/// </summary>
	public Transform	SpawnUnit(string fileName)
	{
		Transform retTransform = mUnitsPool.Spawn(fileName);
        
        CharacterAnimation anim_comp = retTransform.GetComponent<CharacterAnimation>();
        if( null == anim_comp ) {
            anim_comp = retTransform.gameObject.AddComponent<CharacterAnimation>();
        }

        if( retTransform.gameObject.activeSelf == false ) {
            retTransform.gameObject.SetActive(true);
        }

        retTransform.parent = null;
        
        anim_comp.Reset();
        anim_comp.SpineAnimation.Reset();
        anim_comp.SetColor(Color.white);
        anim_comp.SetDefaultScaleBones();
        
        return retTransform;
    }
	
	public void	DespawnUnit(Transform inTransform)
	{
		mUnitsPool.Despawn(inTransform);
	}
	
	public bool	IsSpawnedUnit(Transform inTransform)
	{
		return mUnitsPool.IsSpawned(inTransform);
	}

    /// <summary>
    /// Returns false only when the pool exists and already holds fileName.
    /// </summary>
    public bool InvalidUnitsPool(string fileName)
    {
        if (mUnitsPool && mUnitsPool.prefabs.ContainsKey(fileName))
        {
            return false;
        }

        return true;
    }

    #endregion
}
