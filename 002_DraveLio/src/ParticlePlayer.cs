/*
 * Preloads and plays pooled visual effects and floating damage or buff text for a battle, and
 * reachable from other code through the static instance. At Start it fills the "SkillEffect" pool
 * with each prefab named in the attack, skill and buff effect tables for the player's units and,
 * outside training and tutorial modes, for the enemy units or the PVP opponent. The play methods
 * lazily add a pool on a miss, spawn through GamePoolManager and hand lifetime to a
 * ParticleDespawner. Reset and despawn paths detach the transform, restore its local transform and
 * return it to its pool.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using System.Text;
using System.Linq;

using PathologicalGames;
using HelperExtensions;

public class ParticlePlayer : MonoBehaviour
{
#region Cache

    /// <summary>
    /// Static instance backing the accessor; it stays null until some ParticlePlayer has run Awake.
    /// </summary>
    private static ParticlePlayer m_this = null;
    /// <summary>
    /// Returns whichever instance ran Awake last, so a second ParticlePlayer in the scene replaces
    /// the first one here.
    /// </summary>
    public static ParticlePlayer i
    {
        get
        {
            return m_this;
        }

    }

#endregion

#region Mono Methods

    /// <summary>
    /// Registers this component as the shared instance before any Start runs, so other objects'
    /// Start methods can reach it.
    /// </summary>
    void Awake()
    {
        m_this = this;
    }

    void OnDestory()
    {
        m_this = null;
    }

    /// <summary>
    /// Common effects load in every mode, while the per-unit table scan is skipped in training
    /// ground mode.
    /// </summary>
    void Start()
    {
        this.PreloadCommonEffects();
        if(App.Instance.GameMode != GAME_MODE.TRAINING_GROUND)
            this.PreloadEffects();

    }

#endregion

    /// <summary>
    /// Looks up the row by key in the given table and, only if the row exists, reads an effect name
    /// and a sub-folder from the two given columns and pools that prefab under Prefabs/Effects/.
    /// </summary>
    void CreatePoolAsActiveSkill(int key, DF.TABLE table, System.Enum enumEffect, System.Enum enumPath)
    {
        if(DB.IsExistRow(table, key) == true)
        {
            string effect_path = table.GetString(enumPath, key, true);
            this.CreatePoolAsSkillEffect(table.GetString(enumEffect, key, true), "Prefabs/Effects/", effect_path);
        }
    }

    /// <summary>
    /// Pools are keyed by the prefab name alone, so a name already pooled is skipped whatever
    /// folder is passed, and a prefab that fails to load leaves no pool. An empty name returns at
    /// once.
    /// </summary>
    void CreatePoolAsSkillEffect(string ef_name, string path = "Prefabs/Effects/", string sub_path = "")
    {
        if(ef_name == string.Empty)
        {
            return;
        }

        // The sub-folder becomes a nested directory, for example sub_path "Hit" gives
        // "Prefabs/Effects/Hit/".
        if(sub_path != string.Empty)
            path = path + sub_path + "/";

        if(PoolManager.Pools["SkillEffect"].prefabPools.ContainsKey(ef_name) == false)
        {
            GameObject go_effect_data = Util.LoadObject(ef_name, typeof(GameObject), path, false) as GameObject;
            if(go_effect_data != null)
            {
                Debug.Log("======= prefab load " + "Prefabs/Effects/" + ef_name);
                PrefabPool p_data = new PrefabPool(go_effect_data.transform);
                PoolManager.Pools["SkillEffect"].CreatePrefabPool(p_data);
            }
        }
    }

    /// <summary>
    /// Same lazy pool creation as the skill effect version, but for the "StatResultText" pool under
    /// Prefabs/IngameCustom/, and both null and empty names are rejected.
    /// </summary>
    void CreatePoolAsStatResultText(string name, string path = "Prefabs/IngameCustom/", string sub_path = "")
    {
        if(string.IsNullOrEmpty(name))
            return;

        if(string.IsNullOrEmpty(sub_path) == false)
            path = path + sub_path + "/";

        if(PoolManager.Pools["StatResultText"].prefabPools.ContainsKey(name) == false)
        {
            GameObject go_effect_data = Util.LoadObject(name, typeof(GameObject), path, false) as GameObject;
            if(go_effect_data != null)
            {
                Debug.Log("[ParticlePlayer-CreatePoolAsDamageEffect] Prefab Load : Prefabs/IngameCustom/" + name);
                PrefabPool p_data = new PrefabPool(go_effect_data.transform);
                PoolManager.Pools["StatResultText"].CreatePrefabPool(p_data);
            }
        }
    }

    /// <summary>
    /// Shared effects are loaded by GamePoolManager, not by the table scan in this class.
    /// </summary>
    void PreloadCommonEffects()
    {
        GamePoolManager gp = GamePoolManager.Instance;
        gp.PreloadSkillEffectPool();
    }

    /// <summary>
    /// Gathers unit base IDs from the current team, then from enemy sources, and preloads each
    /// one's effects through AddUnitEffects. A null current team logs and returns before any enemy
    /// is processed.
    /// </summary>
    void PreloadEffects()
    {
        //Preload Unit Effects
        if (App.Instance.GameMode != GAME_MODE.TRAINING_GROUND && App.Instance.GameMode != GAME_MODE.TUTORIAL)
        {
            GameTeamManager gtm = App.Instance.GetCurrentTeam();
            if (gtm == null)
            {
                Debug.Log("팀 정보가 null입니다.");
                return;
            }

            // Empty team slots return null from GetUnit and are skipped.
            for (int i = 0, max = gtm.Length; i < max; i++)
            {
                GameTeamManager.TeamUnit gtu = gtm.GetUnit(i);
                if (gtu != null)
                {
                    this.AddUnitEffects(gtu.CardData.BaseID);
                }
            }
        }
        else
        {
            GameTeamManager gtm = App.Instance.GetCurrentTeam();
            if (gtm == null)
            {
                Debug.Log("팀 정보가 null입니다.");
                return;
            }

            for (int i = 0, max = gtm.Length; i < max; i++)
            {
                GameTeamManager.TeamUnit gtu = gtm.GetUnit(i);
                if (gtu != null)
                {
                    this.AddUnitEffects(gtu.CardData.BaseID);
                }
            }
        }

        //Preload Enemy Effects
        if (App.Instance.GameMode == GAME_MODE.TRAINING_GROUND || App.Instance.GameMode == GAME_MODE.TUTORIAL)
            return;

        if(App.Instance.GameMode != GAME_MODE.PVP)
        {
            // Copies the wave groups out of the dictionary, then walks every card in every group,
            // so an enemy that appears in several waves is looked up again, but the pool check
            // keeps it from loading twice.
            List<WaveSystemManager.WaveGroup> list_values = new List<WaveSystemManager.WaveGroup>(WaveSystemManager.i.m_waveGroups.Values);
            for(int i = 0, max = list_values.Count; i < max; i++)
            {
                foreach(CardData unit in list_values[i].m_cards)
                {
                    this.AddUnitEffects(unit.BaseID);
                }
            }
        }
        else if(App.Instance.GameMode == GAME_MODE.PVP)
        {
            // Opponent units with a non-positive BaseID are treated as empty slots and skipped.
            foreach(CardData unit in App.Instance.m_pvpEnemyInfo.m_gameUnits)
            {
                if(unit.BaseID <= 0)
                    continue;

                this.AddUnitEffects(unit.BaseID);
            }

            // Only towers flagged as deployed have their unit's effects preloaded.
            foreach(GameTeamSlotDeepData tower in App.Instance.m_pvpEnemyInfo.m_gameTeamTowers)
            {
                if(tower.IsDeploy == false)
                    continue;

                this.AddUnitEffects(tower.m_gameUnit.BaseID);
            }
        }
    }

    /// <summary>
    /// Effect rows are keyed by the base ID plus an offset of 1 to 3, so base ID 1000 probes rows
    /// 1001, 1002 and 1003 in both the basic attack and the active skill tables. Missing rows are
    /// skipped, and each present row pools its bullet and hit prefabs.
    /// </summary>
    public void AddUnitEffects(int baseID)
    {
        for(int i = 1; i < 4; i++)
        {
            int card_basic_id = baseID + i;
            if(DB.IsExistRow(DF.TABLE.DB_basic_attack, card_basic_id) == true)
            {
                // The path column of each pair is the sub-folder passed to
                // CreatePoolAsSkillEffect, so both prefabs resolve under Prefabs/Effects/ plus
                // that folder.
                string er_path = HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_basic_attack_fx, DF.DB_basic_attack_fx.effect_bullet_path, card_basic_id, true);

                string e_name = HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_basic_attack_fx, DF.DB_basic_attack_fx.effect_bullet, card_basic_id, true);
                this.CreatePoolAsSkillEffect(e_name, "Prefabs/Effects/", er_path);

                er_path = HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_basic_attack_fx, DF.DB_basic_attack_fx.effect_hit_path, card_basic_id, true);
                e_name = HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_basic_attack_fx, DF.DB_basic_attack_fx.effect_hit, card_basic_id, true);
                this.CreatePoolAsSkillEffect(e_name, "Prefabs/Effects/", er_path);
            }
        }

        for(int i = 1; i < 4; i++)
        {
            // The active skill row gives two keys: unique_id selects the row in the skill effect
            // table and buff_id selects the row in the buff effect table.
            int skill_active_id = baseID + i;
            if(DB.IsExistRow(DF.TABLE.DB_skill_active, skill_active_id) == false)
                continue;

            int buff_id = -1;
            int unique_key = -1;

            // Both keys start at -1 and are overwritten by the table reads.
            buff_id = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_skill_active, DF.DB_skill_active.buff_id, skill_active_id);
            unique_key = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_skill_active, DF.DB_skill_active.unique_id, skill_active_id);

            //active
            string er_path = string.Empty;
            er_path = HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_skill_active_fx, DF.DB_skill_active_fx.effect_bullet_path, unique_key, true);
            string e_name = HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_skill_active_fx, DF.DB_skill_active_fx.effect_bullet, unique_key, true);
            this.CreatePoolAsSkillEffect(e_name, "Prefabs/Effects/", er_path);

            er_path = HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_skill_active_fx, DF.DB_skill_active_fx.effect_skill_at_activate, unique_key, true);
            e_name = HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_skill_active_fx, DF.DB_skill_active_fx.effect_skill_at_activate, unique_key, true);
            this.CreatePoolAsSkillEffect(e_name, "Prefabs/Effects/", er_path);

            er_path = HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_skill_active_fx, DF.DB_skill_active_fx.effect_skill_at_first_path, unique_key, true);
            e_name = HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_skill_active_fx, DF.DB_skill_active_fx.effect_skill_at_first, unique_key, true);
            this.CreatePoolAsSkillEffect(e_name, "Prefabs/Effects/", er_path);

            er_path = HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_skill_active_fx, DF.DB_skill_active_fx.effect_skill_at_shot_path, unique_key, true);
            e_name = HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_skill_active_fx, DF.DB_skill_active_fx.effect_skill_at_shot, unique_key, true);
            this.CreatePoolAsSkillEffect(e_name, "Prefabs/Effects/", er_path);

            er_path = HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_skill_active_fx, DF.DB_skill_active_fx.effect_hit_path, unique_key, true);
            e_name = HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_skill_active_fx, DF.DB_skill_active_fx.effect_hit, unique_key, true);
            this.CreatePoolAsSkillEffect(e_name, "Prefabs/Effects/", er_path);

            er_path = HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_skill_active_fx, DF.DB_skill_active_fx.effect_hit_sub_path, unique_key, true);
            e_name = HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_skill_active_fx, DF.DB_skill_active_fx.effect_hit_sub, unique_key, true);
            this.CreatePoolAsSkillEffect(e_name, "Prefabs/Effects/", er_path);

            //buff
            if(buff_id > 0)
            {
                this.CreatePoolAsSkillEffect(e_name = HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_skill_buff_fx, DF.DB_skill_buff_fx.effect_start_first, buff_id, true), er_path = HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_skill_buff_fx, DF.DB_skill_buff_fx.effect_start_first_path, buff_id, true));
                this.CreatePoolAsSkillEffect(e_name = HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_skill_buff_fx, DF.DB_skill_buff_fx.effect_start_second, buff_id, true), er_path = HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_skill_buff_fx, DF.DB_skill_buff_fx.effect_start_second_path, buff_id, true));
                this.CreatePoolAsSkillEffect(e_name = HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_skill_buff_fx, DF.DB_skill_buff_fx.effect_end, buff_id, true), er_path = HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_skill_buff_fx, DF.DB_skill_buff_fx.effect_end_path, buff_id, true));
                this.CreatePoolAsSkillEffect(e_name = HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_skill_buff_fx, DF.DB_skill_buff_fx.effect_tick, buff_id, true), er_path = HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_skill_buff_fx, DF.DB_skill_buff_fx.effect_tick_path, buff_id, true));

                this.CreatePoolAsSkillEffect(e_name = HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_skill_buff_fx, DF.DB_skill_buff_fx.effect_splash_hit, buff_id, true), er_path = HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_skill_buff_fx, DF.DB_skill_buff_fx.effect_splash_hit_path, buff_id, true));
            }
        }
    }

    /// <summary>
    /// Plays the prefab local.
    /// </summary>
    /// <returns>The prefab local.</returns>
    /// <param name="effect_name">Effect name.</param>
    /// <param name="sub_path">Sub path for specific effect folder.</param> - "" means default folder
    /// <param name="parent">Parent.</param>
    /// <param name="add_pos">Local position.</param>
    /// <param name="destroy_time">Destroy time.</param>
    public Transform PlayPrefabLocal(string effect_name, string sub_path, Transform parent, Vector3 add_pos = default(Vector3), float destroy_time = 0.0f, bool ignorePauseTime = false, bool manualDespawn = false, bool ignorePauseAnim = true)
    {
        // A pool missing for this name is created on demand from Prefabs/Effects/ plus sub_path,
        // so effects not preloaded still play, at the cost of a load at spawn time.
        GamePoolManager gp = GamePoolManager.Instance;

        //check valid
        if(gp.InvalidSkillEffectPool(effect_name) == true)
            gp.AddSkillEffectPool(effect_name, "Prefabs/Effects/", sub_path);

        Transform tr_effect = gp.SpawnSkillEffect(effect_name);

        // The despawner is added once and stays on the pooled object, so later spawns of the same
        // instance reuse it.
        ParticleDespawner despawner = tr_effect.GetComponent<ParticleDespawner>();
        if(despawner == null)
            despawner = tr_effect.gameObject.AddComponent<ParticleDespawner>();

        // The tag is what ResetSpawnAllFromChild uses to find effects attached under a parent.
        tr_effect.tag = "SpawnedEffect";
        tr_effect.gameObject.SetActive(true);
        tr_effect.transform.parent = parent; //for despawn with parent
        tr_effect.transform.localPosition = add_pos;
        tr_effect.transform.localScale = Vector3.one;       

        // An explicit destroy_time wins. Without one, and unless the caller despawns manually, the
        // prefab's own fx_animation_effect_info life time is used if positive. Otherwise no timer
        // is set here and the effect stays until ResetSpawn is called.
        if(destroy_time > 0)
        {
            despawner.Reset(destroy_time, ignorePauseTime, ignorePauseAnim);
        }
        else if (manualDespawn == false)
        {
            fx_animation_effect_info info = tr_effect.GetComponent<fx_animation_effect_info>();
            if(info != null)
            {
                if (info.m_life_time > 0)
                {
                    despawner.Reset(info.m_life_time, ignorePauseTime, ignorePauseAnim);
                }
            }
        }

        return tr_effect.transform;
    }

    /// <summary>
    /// Same spawn and lifetime rules as PlayPrefabLocal, but no parent is assigned, and pos is
    /// applied as the local position relative to whatever parent the spawned transform already has.
    /// </summary>
    public Transform PlayPrefabWorld(string effect_name, string sub_path, Vector3 pos = default(Vector3), float destroy_time = 0.0f, bool manualDespawn = false, 
                                     bool ignorePause = false, bool ignorePauseAnim = true)
    {
        GamePoolManager gp = GamePoolManager.Instance;
        //check valid
        if(gp.InvalidSkillEffectPool(effect_name) == true)
            gp.AddSkillEffectPool(effect_name, "Prefabs/Effects/", sub_path);

        Transform tr_effect = gp.SpawnSkillEffect(effect_name);

        ParticleDespawner despawner = tr_effect.GetComponent<ParticleDespawner>();
        if(despawner == null)
            despawner = tr_effect.gameObject.AddComponent<ParticleDespawner>();

        tr_effect.tag = "SpawnedEffect";
        tr_effect.gameObject.SetActive(true);

        tr_effect.localPosition = pos;
        tr_effect.localScale = Vector3.one;

        if(destroy_time > 0)
        {
            despawner.Reset(destroy_time, ignorePause, ignorePauseAnim);
        }
        else if (manualDespawn == false)
        {
            fx_animation_effect_info info = tr_effect.GetComponent<fx_animation_effect_info>();
            if(info != null)
            {
                if (info.m_life_time > 0)
                {
                    despawner.Reset(info.m_life_time, ignorePause, ignorePauseAnim);
                }
            }
        }

        return tr_effect.transform;
    }

    /// <summary>
    /// Only direct children of tr_parent are checked, not deeper descendants. They are copied into
    /// an array first because ResetSpawn detaches each one, which would change the child list being
    /// walked.
    /// </summary>
    public void ResetSpawnAllFromChild(Transform tr_parent)
    {
        Transform[] spawned_effect = (from Transform child in tr_parent where child.CompareTag("SpawnedEffect") == true select child.transform).ToArray();

        foreach(Transform delete_tr in spawned_effect)
        {
            ResetSpawn(delete_tr);
        }
    }

    /// <summary>
    /// Null input and transforms the skill effect pool does not report as spawned are ignored, so
    /// calling this twice on the same effect does nothing the second time.
    /// </summary>
    public void ResetSpawn(Transform tr)
    {
        if(tr == null)
            return;

        GamePoolManager gp = GamePoolManager.Instance;
        if(gp.IsSpawnedSkillEffect(tr) == true)
        {
            // Detaching first keeps the pooled instance from being destroyed or moved along with
            // its old parent, and the transform reset means the next spawn starts from identity.
            tr.parent = null;
            tr.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            tr.localPosition = Vector3.zero;
            tr.localRotation = Quaternion.identity;

            // Inactive children are included, and each sprite animator is rewound to its first
            // frame and started again so the next spawn plays from the beginning.
            tk2dSpriteAnimator[] tk2d_ani_list = tr.GetComponentsInChildren<tk2dSpriteAnimator>(true);
            foreach(tk2dSpriteAnimator tk2d_ani in tk2d_ani_list)
            {
                tk2d_ani.StopAndResetFrame();
                tk2d_ani.Play();
            }

            // Clearing the despawner drops any pending timed despawn before the object goes back
            // to the pool.
            ParticleDespawner despawner = tr.GetComponent<ParticleDespawner>();
            if(despawner != null)
                despawner.Clear();

            gp.DespawnSkillEffect(tr);
        }
    }

    /// <summary>
    /// The prefab name is the enum name plus "_Critical" when critical, for example DamageText
    /// becomes "DamageText_Critical". The number is shown only when dam is above zero. BuffText
    /// additionally spawns the buff string through SpawnBuffText if it is non-empty.
    /// </summary>
    public void DamageEffect(int dam, GameObject go_unit, DAMAGE_TEXT_TYPE type, string buff_text = "", bool is_critical = false, bool is_down_pos = false)
    {
        //데미지 텍스트
        string effect_id = type.ToString();
        if(is_critical)
            effect_id += "_Critical";

        string dam_text = dam.ToString();
        if(dam > 0) //최종 데미지가 0보다 큰경우에만 표시를 해준다.
        {
            // A positive BuffText damage uses the SkillDamageText prefab instead, which also drops
            // any "_Critical" suffix.
            if(type == DAMAGE_TEXT_TYPE.BuffText)
                effect_id = DAMAGE_TEXT_TYPE.SkillDamageText.ToString();

            // str_local to uiCameraLocal
            GamePoolManager gp = GamePoolManager.Instance;
            Transform tr_dam_text = gp.SpawnStatResultText(effect_id);
            // The tiny scale is applied while the text is unplaced and is set back to one after it
            // is positioned on the UI camera.
            tr_dam_text.localScale = new Vector3(0.01f, 0.01f, 0.01f);
            foreach(UILabel lbl in tr_dam_text.GetComponentsInChildren<UILabel>())
            {
                lbl.text = dam_text;
            }
            tr_dam_text.parent = IngameUIMain.Instance.m_cameraUIMain.transform;
            // The unit's world position is converted to a position in the UI camera's world. The
            // local z is then forced to 100 so every damage text sits at the same depth under the
            // UI camera.
            tr_dam_text.position = Util.GetPositionWorldToUICameraWorld(go_unit.transform.position);

            Vector3 p = tr_dam_text.localPosition;
            p.z = 100;
            tr_dam_text.localPosition = p;
            tr_dam_text.localScale = Vector3.one;

            // The speed checks test the requested type, not the prefab used, so a BuffText shown
            // with the SkillDamageText prefab keeps its clip's default speed.
            Animation ani = tr_dam_text.GetComponentInChildren<Animation>();
            float anim_length = 0.5f;
            if(ani != null)
            {
                if(DAMAGE_TEXT_TYPE.DamageText == (DAMAGE_TEXT_TYPE)type)
                    ani["DamageText_2d"].speed = 2.0f;
                else if(type == DAMAGE_TEXT_TYPE.SkillDamageText)
                    ani["DamageText_Skill_2d"].speed = 2.0f;
                else if(type == DAMAGE_TEXT_TYPE.AttributeDamageText)
                    ani["DamageText_attribute"].speed = 2.0f;

                // The wait uses the default clip's length as stored, without dividing by the
                // doubled speed. 0.5 seconds is used when the prefab has no Animation.
                anim_length = ani.clip.length;
            }


            StartCoroutine(DespawnDamageEffect(tr_dam_text, anim_length));
        }

        if(type == DAMAGE_TEXT_TYPE.BuffText)
        {
            if(string.IsNullOrEmpty(buff_text))
                return;

            SpawnBuffText(buff_text, go_unit.transform.position, is_down_pos);
        }
    }

    /// <summary>
    /// Buff text is placed directly in world space, not under the UI camera, and despawns after a
    /// fixed 1.5 seconds.
    /// </summary>
    public void SpawnBuffText(string buffText, Vector3 targetPosition, bool isBottomPosition = false)
    {
        GamePoolManager gp = GamePoolManager.Instance;
        Transform tr_dam_text = gp.SpawnStatResultText(DAMAGE_TEXT_TYPE.BuffText.ToString());
        tr_dam_text.localScale = new Vector3(0.01f, 0.01f, 0.01f);
        foreach(UILabel lbl in tr_dam_text.GetComponentsInChildren<UILabel>())
        {
            lbl.text = buffText;
        }

        targetPosition.z -= 10.0f;
        // Default placement jitters x and y by up to 0.2 each way so stacked buff texts do not
        // overlap exactly. The bottom option instead drops the text 1.5 units below the target
        // with no jitter.
        if(false == isBottomPosition)
        {
            targetPosition.x += UnityEngine.Random.Range(-0.2f, 0.2f);
            targetPosition.y += UnityEngine.Random.Range(-0.2f, 0.2f);
        }
        else
        {
            targetPosition.y -= 1.5f;
        }

        tr_dam_text.position = targetPosition;

        StartCoroutine(DespawnDamageEffect(tr_dam_text, 1.5f));
    }

    /// <summary>
    /// The text object must have an Animation in its children, as Rewind is called on it directly.
    /// After the wait, text meshes are emptied and the animation is rewound so a reused instance
    /// starts clean, and the transform is detached and reset before returning to the stat text
    /// pool.
    /// </summary>
    IEnumerator DespawnDamageEffect(Transform effect, float time)
    {
        yield return new WaitForSeconds(time);
        foreach(tk2dTextMesh lbl in effect.GetComponentsInChildren<tk2dTextMesh>())
        {
            lbl.text = string.Empty;
        }

        effect.GetComponentInChildren<Animation>().Rewind();
        effect.parent = null;
        effect.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        effect.localPosition = Vector3.zero;
        effect.localRotation = Quaternion.identity;

        GamePoolManager gamePool = GamePoolManager.Instance;
        gamePool.DespawnStatResultText(effect);
    }
}
