/// <summary>
/// 유닛을 게임상에 유닛 오브젝트로 관리해야 할 시 사용하는 컴포넌트를 정의한 클래스
/// </summary>
#define ENABLE_DEBUG_LOG
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Spine;
/// <summary>
/// Battle unit built from CardData. The static Create builds the GameObject and calls the private
/// Create, which adds the pooled Spine skeleton, colliders, UI and the Unit* helper components.
/// Update then drives movement from the state manager's AI state.
/// </summary>
public class UnitObject : Unit
{
	#region CoolStuff...
	/// <summary>
	/// Handle of the running HealthRegeneration coroutine. UpdateFromCardData uses it to stop the
	/// old loop before starting a new one. It stays null when the HEALTH_5SEC_ADD passive is
	/// absent.
	/// </summary>
	private IEnumerator healthCoroutine;
	/// <summary>
	/// Logs and returns null when cd is null. Otherwise it creates a root named after the
	/// promotion, adds this component and runs the private Create. It then applies the wave's boss
	/// scale and adds a "Buff" child. With need_object false, the skeleton, colliders, shadow and
	/// life bar are skipped.
	/// </summary>
	public static UnitObject Create(CardData cd, bool isLeader, string unitTag, bool need_object = true)
	{
		if( cd == null )
		{
			Debug.LogError("Fatal Error : Card Data is NULL");
			return null;
		}
		string promotion_name = DB.GetSoulPromotion<string>( DF.DB_soul_promotion.filename, cd.PromotionID );
		GameObject go = new GameObject(promotion_name);
		go.transform.position = Vector3.zero;
		go.transform.localScale = new Vector3( 1f, 1f, 1f );
		// The tag must be set before object_data.Create runs, because Create calls
		// CompareTag("Monster") to strip the last digit of BASE_ID.
		go.tag = unitTag;
		UnitObject object_data = go.AddComponent<UnitObject>();
		object_data.m_tag_original = unitTag;
		//
		object_data.Create( cd, isLeader, need_object );
		//
		if( object_data.IS_BOSS )
		{
			// Reads the group for the current wave index. m_bossScale is a percentage: 150
			// multiplies the unit's localScale by 1.5, and any positive value marks the boss as
			// created.
			WaveSystemManager.WaveGroup wave_group = WaveSystemManager.i.m_waveGroups[ WaveSystemManager.i.m_wave_count ];
			if( wave_group != null )
			{
				float boss_scale = wave_group.m_bossScale;
				if( boss_scale > 0f && object_data.IS_BOSS )
				{
					object_data.m_unitTransform.localScale *= (boss_scale * 0.01f);
					WaveSystemManager.i.IsCreatedBoss = true;
				}
			}
		}
		//
		GameObject buff_obj = new GameObject( "Buff" );
		// The Buff child sits at the root's origin with unit scale, so anything parented to it
		// moves with the unit.
		object_data.m_buff_transform = buff_obj.transform;
		buff_obj.transform.parent = go.transform;
		buff_obj.transform.localPosition = Vector3.zero;
		buff_obj.transform.localScale = Vector3.one;
		//
		return object_data;
	}
	//
	private void Create( CardData cd, bool isLeader, bool need_object = true )
	{
		// Fills the identity fields first, then the visual pieces when need_object is set. The
		// logic components are always added, and the post-setup and ground-check coroutines are
		// started last.
		m_cd = cd;
		UUID = cd.UUID;
		BASE_ID = cd.BaseID;
		this.m_isLeader = isLeader;

		//	Monster Check
		if( base.CompareTag( "Monster" ) )
		{
			//	몬스터는 끝자리 수를 떼버린다.
			this.BASE_ID -= BASE_ID % 10;
		}
		//
		this.NAME = DB.GetSoulPromotion<string>( DF.DB_soul_promotion.filename, cd.PromotionID );
		// The job column is 1-based, so subtracting 1 maps it onto SoulJob. For monsters the
		// lookup uses the stripped id: BASE_ID 10523 minus 10523 % 10 gives 10520.
		m_job = (SoulJob)DB.GetInt( DF.TABLE.DB_soul_base, DF.DB_soul_base.job, BASE_ID ) - 1;
		//
		if( need_object )
		{
			m_unitTransform = transform;
			string promotion_name = DB.GetSoulPromotion<string>( DF.DB_soul_promotion.filename, cd.PromotionID );
			GamePoolManager pool_manager = GamePoolManager.Instance;
			// When the pool has no entry for this promotion name, one is registered from the base
			// and promotion ids before SpawnUnit is asked for an instance.
			if( pool_manager.InvalidUnitsPool( promotion_name ) )
			{
				pool_manager.AddUnitsPool(cd.BaseID, cd.PromotionID);
			}
			m_characterBone = pool_manager.SpawnUnit( promotion_name );
			if( null == m_characterBone )
			{
				Debug.LogError( "*******************************************************************************" );
				Debug.LogError( "캐릭터 애니메이션 파일을 찾을 수 없습니다. 레퍼런스 = " + cd.BaseID + ", 프로모션 = " + cd.PromotionID + ", 파일명 = " + promotion_name);
				Debug.LogError( "*******************************************************************************" );
			}
			// A skeleton without CharacterAnimation gets one added, reset and started on the
			// looping "stand" clip.
			m_characterAnimation = m_characterBone.GetComponent<CharacterAnimation>();
			if( m_characterAnimation == null )
			{
				m_characterBone.gameObject.AddComponent<CharacterAnimation>().Reset();
				m_characterAnimation = m_characterBone.GetComponent<CharacterAnimation>();
				m_characterAnimation.Play("stand", true);
			}
			// The spawned name is kept in m_characterBoneName before renaming to "bone". The
			// skeleton is then reparented with identity local transform so it sits exactly on the
			// unit root.
			m_characterBoneName = m_characterBone.name;
			m_characterBone.name = "bone";
			m_characterBone.parent = transform;
			m_characterBone.localScale = Vector3.one;
			m_characterBone.localPosition = Vector3.zero;
			m_characterBone.localRotation = Quaternion.identity;
			// The skeleton's own BoxCollider is disabled. The root gets a trigger box of 1x2x1
			// centred at y=1, spanning from the feet up to height 2.
			if( m_characterBone.GetComponent<BoxCollider>() )
			{
				m_characterBone.GetComponent<BoxCollider>().enabled = false;
			}

			m_boxCollider = gameObject.AddComponent<BoxCollider>();
			m_boxCollider.center = new Vector3( 0f, 1f, 0f );
			m_boxCollider.size = new Vector3( 1f, 2f, 1f );
			m_boxCollider.isTrigger = true;
			m_boxCollider.enabled = true;
            // The unit scale is read from row 1 of the system game table and applied uniformly to
            // the root.
            float f = (float)DB.GetFloat(DF.TABLE.DB_system_game, DF.DB_system_game.f_scale_unit, 1);
			transform.localScale = new Vector3(f, f, f) ;

			if ( GetComponent<CharacterController>() == null )
			{
				m_characterController = gameObject.AddComponent<CharacterController>();
			}

			m_characterController.center = new Vector3( 0f, 1f, 0f );

			// Both branches set radius 0.1, so the game mode does not change the result here.
			switch( App.Instance.GameMode )
			{
			case GAME_MODE.WEEK:
			case GAME_MODE.EXPLORER:
				{
					m_characterController.radius = 0.1f;
					break;
				}
			default:
				{
					m_characterController.radius = 0.1f;
					break;
				}
			}
		}
		//
		m_state_manager = gameObject.AddComponent<UnitStateManager>();
		m_state_manager.m_unit = this;
		m_unitAnimation = gameObject.AddComponent<UnitAnimation>();
		m_unitAnimation.m_unit = this;
		m_unitTargetFinder = gameObject.AddComponent<UnitTargetFinder>();
		m_unitTargetFinder.m_unit = this;
		m_unitBasicAttack = gameObject.AddComponent<UnitBasicAttack>();
		m_unitBasicAttack.Init( this );
		m_unitBuffManager = gameObject.AddComponent<UnitBuffManager>();
		m_unitBuffManager.m_unit = this;
		m_unitDamageCalculator = gameObject.AddComponent<UnitDamageCalculator>();
		m_unitController = gameObject.AddComponent<UnitController>();
		m_skill_mgr = gameObject.AddComponent<ActiveSkillManager>();
		m_unitSkillCollider = gameObject.AddComponent<UnitSkillCollider>();
		m_unitSkillCollider.m_unit = this;
		m_unitPassiveSkillManager = gameObject.AddComponent<UnitPassiveSkillManager>();
		//
		if( need_object )
		{
			// The shadow is offset 0.5 along z under the root. BIG_BOSS monsters get it doubled in
			// x and y.
			m_shadow = Util.InstPrefab("UnitShadow", "Prefabs/IngameCustom/");
			m_shadow.transform.parent = transform;
            m_shadow.transform.localPosition = new Vector3(0f,0f, 0.5f);
			m_shadow.transform.localScale = new Vector3(1f, 1f, 1f);

			if( this.m_cd.m_ingame_monster_type == MONSTER_TYPE.BIG_BOSS )
            {
                m_shadow.transform.localScale = new Vector3(2f,2f, 1f );
            }
			//

            if (this.m_cd.m_ingame_monster_type == MONSTER_TYPE.BIG_BOSS 
                 && IngameUIMain.Instance.m_progress_raid_boss_hp_bar != null)
            {
                // don't nothing...
            }
            else
            {
				// Big bosses skip this block when the raid boss HP bar exists. Otherwise the head
				// follower fx_spawn_head is looked up as the anchor for a floating life bar.
				m_lifeBarInSkeleton = m_characterAnimation.FindBoneFollowerByName("fx_spawn_head");
				bool IsUseBossHPUi = false;
				// The shared top bar is chosen only when the top info panel is active, the unit is
				// a boss and the wave is in big boss mode.
				if( IngameUIMain.Instance.m_field_top_info!=null
					&& IngameUIMain.Instance.m_field_top_info.activeSelf
					&& IS_BOSS && 
					WaveSystemManager.i.IsBigBossMode)
				{//	일반 보스는 보스 UI사용
					IsUseBossHPUi = true;
				}
				
				if(IsUseBossHPUi)
				{
					// The shared bar is reset to this unit, and its buff grid becomes the buff
					// manager's boss grid, so this unit's buff icons show in the top UI.
					m_bossLifeBar = IngameUIMain.Instance.m_boss_life_bar;	//	UI상단에 있는 몬스터 체력잡는 UI
					m_bossLifeBar.Reset( this );

					//  버프 그리드 컨트롤 초기화
					UnitBuffManagerComp.m_boss_grid = m_bossLifeBar.m_boss_buff_grid;
				}else{
					// Life Bar 설정
					GameObject life_bar = Util.InstPrefab("UnitLifeBar_2d", "ui/prefabs/Ingame/");
					// When fx_spawn_head is missing, the bar stays where InstPrefab placed it but
					// is still reset to this unit.
					if( null != life_bar )
					{
						if( null != m_lifeBarInSkeleton )
						{
							life_bar.transform.parent = m_lifeBarInSkeleton;
							life_bar.transform.localScale = Vector3.one;
							life_bar.transform.localPosition = Vector3.zero;
							life_bar.transform.localRotation = Quaternion.identity;
						}
						//
						m_lifeBarObject = life_bar.GetComponent<UnitLifeBar>();
						m_lifeBarObject.Reset( this );
					}

					//  버프(debuff) 그리드 -> 체력바의 아래쪽으로 가변되도록 수정
					//  라이프바에 버프 그리드 생성
					GameObject buff_grid = Util.InstPrefab("IngameUnitBuffGrid", "ui/prefabs/Ingame/");
					// The buff grid hangs under the life bar at 0.8 scale with a fixed offset, so
					// it follows the bar.
					buff_grid.transform.parent = life_bar.transform;     //  유닛에 달아줌
					buff_grid.transform.localScale = Vector3.one * 0.8f;
					buff_grid.transform.localPosition = new Vector3( -0.282f, 0.33f, 0f );
					
                    UnitBuffManagerComp.ResetGridControl(buff_grid.GetComponentInChildren<UIGrid>());

				}
			}
			//
			if( null != m_characterAnimation.SpineAnimation )
			{
				// Subscribing SpineEvent routes animation keyframe events such as hits and skill
				// shots back to this unit.
				Spine.AnimationState state = m_characterAnimation.SpineAnimation.state;
				state.Event += SpineEvent;
			}
		}
		//
		PassiveSkillManagerComp.Reset( this );
		ResetStatus();
		if( need_object )
		{
			// The unit is registered for statistics only while an IngameStatistics instance
			// exists.
			if( IngameStatistics.Instance )
			{
				IngameStatistics.Instance.AddUnit(this);
			}
			// 패시브 스킬
			if( IsExistPassiveSkill( PASSIVE_EFFECT_TYPE.HEALTH_5SEC_ADD ) )
			{
				// The regeneration loop starts with the passive's value, and its handle is kept
				// for later stopping.
				healthCoroutine = HealthRegeneration( GetPassiveSkillValue( PASSIVE_EFFECT_TYPE.HEALTH_5SEC_ADD ) );
				StartCoroutine( healthCoroutine );
			}
		}
		//

		StartCoroutine(SetPostWorks());
		StartCoroutine(CheckGroundOut());
	}
		///
	///	분신 사용시 데이터를 변경합니다.
	///
	public override bool UpdateFromCardData(CardData cd)
	{
		// Swaps this unit to another card's data. The base update runs first, then identity, job,
		// active skills, passives and status are refreshed, and the skeleton is replaced. Returns
		// false only when no skeleton can be spawned for the new promotion.
		base.UpdateFromCardData(cd);
		//
		m_cd = cd;
		BASE_ID = cd.BaseID;
		this.NAME = DB.GetSoulPromotion<string>( DF.DB_soul_promotion.filename, cd.PromotionID );
		m_job = (SoulJob)DB.GetInt( DF.TABLE.DB_soul_base, DF.DB_soul_base.job, BASE_ID ) - 1;
		m_skill_mgr.Init();
		PassiveSkillManagerComp.Reset( this );
		ResetStatus();

		// Stopping the previous handle first keeps two regeneration loops from stacking on the
		// same unit.
		if(this.healthCoroutine!=null)
		{
			StopCoroutine(this.healthCoroutine);
		}

		// 패시브 스킬
		if( IsExistPassiveSkill( PASSIVE_EFFECT_TYPE.HEALTH_5SEC_ADD ) )
		{
			healthCoroutine = HealthRegeneration( GetPassiveSkillValue( PASSIVE_EFFECT_TYPE.HEALTH_5SEC_ADD ) );
			StartCoroutine( healthCoroutine );
		}
		//
		StartCoroutine(SetPostWorks());
		StartCoroutine(CheckGroundOut());

		return UpdateBoneFromCurCardData();
	}

	/// <summary>
	/// Spawns the skeleton for m_cd's promotion and moves equipment from the old skeleton's attach
	/// points onto same-named points of the new one. It then destroys the old skeleton and
	/// reattaches animation, the head anchor and Spine events as Create does.
	/// </summary>
	bool UpdateBoneFromCurCardData()
	{
		//
		string promotion_name = DB.GetSoulPromotion<string>( DF.DB_soul_promotion.filename, m_cd.PromotionID );

		GamePoolManager pool_manager = GamePoolManager.Instance;
		if( pool_manager.InvalidUnitsPool( promotion_name ) )
		{
			pool_manager.AddUnitsPool(m_cd.BaseID, m_cd.PromotionID);
		}
		Transform newBone = pool_manager.SpawnUnit( promotion_name );
		if( null == newBone )
		{
			Debug.LogError( "*******************************************************************************" );
			Debug.LogError( "캐릭터 애니메이션 파일을 찾을 수 없습니다. 레퍼런스 = " + m_cd.BaseID + ", 프로모션 = " + m_cd.PromotionID + ", 파일명 = " + promotion_name);
			Debug.LogError( "*******************************************************************************" );
			return false;
		}

		// When there was no previous bone, the newly spawned bone is assigned directly.
		if( null != m_characterBone )
		{
			// Each attach point's children are copied into a list first, because reparenting them
			// while enumerating the Transform would change the collection being walked.
			foreach( Transform bone_Attach_Point in m_characterBone )
			{
				//
				List<Transform> eq_items = new List<Transform>();
				foreach(Transform child in bone_Attach_Point)
				{
					eq_items.Add(child);
				}
				foreach(Transform eq_item in eq_items)
				{
					// Transform.Find matches a direct child by name, so items whose attach point
					// is absent on the new skeleton stay behind and are destroyed with the old
					// one.
					Transform t = newBone.Find(bone_Attach_Point.name);
					if(t != null)
					{
						eq_item.parent = t;
						eq_item.localScale = Vector3.one;
						eq_item.localPosition = Vector3.zero;
					}
				}
			}
			// Destroy only takes effect at the end of the frame, so deactivating first hides the
			// old skeleton at once instead of rendering it beside the new one.
			m_characterBone.gameObject.SetActive(false);

			Destroy( m_characterBone.gameObject );
		}
		m_characterBone = newBone;
	
	//

		m_characterAnimation = m_characterBone.GetComponent<CharacterAnimation>();
		if( m_characterAnimation == null )
		{
			m_characterBone.gameObject.AddComponent<CharacterAnimation>().Reset();
			m_characterAnimation = m_characterBone.GetComponent<CharacterAnimation>();
			m_characterAnimation.Play("stand", true);
		}
		m_characterBoneName = m_characterBone.name;
		m_characterBone.name = "bone";
		m_characterBone.parent = transform;
		m_characterBone.localScale = Vector3.one;
		m_characterBone.localPosition = Vector3.zero;
		m_characterBone.localRotation = Quaternion.identity;
		//
		m_lifeBarInSkeleton = m_characterAnimation.FindBoneFollowerByName("fx_spawn_head");

		if( m_characterBone.GetComponent<BoxCollider>() )
		{
			m_characterBone.GetComponent<BoxCollider>().enabled = false;
		}
		//
		if( null != m_characterAnimation.SpineAnimation )
		{
			Spine.AnimationState state = m_characterAnimation.SpineAnimation.state;
			// The subscription is made again because the handler was attached to the old
			// skeleton's animation state.
			state.Event += SpineEvent;
		}
		return true;
	}


	/// <summary>
	/// Dispatches by the event's text. hit1 to hit3 play a swish sound and fire the basic attack,
	/// and skill1 to skill3 fire the active skill. scale_end restores the default scale, and
	/// pause_training_ground clears the training ground wait flag. Any other name is ignored.
	/// </summary>
	public void SpineEvent( Spine.AnimationState state, int trackIndex, Spine.Event e )
	{
		switch( e.ToString() )
		{
		case "hit1":
		case "hit2":
		case "hit3":
			{
				SoundManager.PlaySFX( Util.LoadAudioClip( Util.GetSoundNameFromSwish() ) );
				//
				UnitBasicAttack basic_attack = UnitBasicAttackComp;
				if( basic_attack )
				{
					basic_attack.Shoot();
				}
				break;
			}
		case "skill1":
		case "skill2":
		case "skill3":
			{
				//
				if( null != m_skill_mgr )
				{
					if( null != m_skill_mgr.m_activated_skill )
					{
						m_skill_mgr.m_activated_skill.Shoot();
					}
				}
				//
				break;
			}
		case "scale_end":
			{
				//
				if( null != m_characterAnimation )
				{
					m_characterAnimation.SetDefaultScale();
				}
				//
				break;
			}
		case "pause_training_ground":
			{
				if (GameTrainingGround.InstanceChild != null)
				{
					GameTrainingGround.InstanceChild.m_isWaitSpinePauseTrigger = false;
				}
				break;
			}
		}
	}

	/// <summary>
	/// Waits one physics step, then turns off shadow casting and receiving on the skeleton mesh and
	/// resets the tint to white. For cursed cards it also plays the curse shadow effect and
	/// attaches it to this unit.
	/// </summary>
	private IEnumerator SetPostWorks()
	{
		yield return new WaitForFixedUpdate();
				
		m_characterAnimation.GetComponent<MeshRenderer>().castShadows = false;
		m_characterAnimation.GetComponent<MeshRenderer>().receiveShadows = false;
		
		this.UnitAnimationComp.SetColor( Color.white );
		
		if( m_cd.m_isCursed )
		{
			Transform effectTransform = ParticlePlayer.i.PlayPrefabLocal( "fx_target_buff_curse_shadow"
                                                                 , "Buff", m_unitTransform );
			if( effectTransform != null )
			{
				IngameUtil.AttachObjectToUnit( this, "fx_target_buff_curse_shadow"
                                              , effectTransform, null);
			}
		}
	}

	#endregion
	//
	#region UNIT_CODE...
	//
	private void Update()
	{
		// The null == this check uses Unity's overloaded equality, which is true once the
		// component is destroyed. Dead or unfinished units skip all movement.
		if( null == this || DEATH || null == m_characterAnimation || null == m_state_manager )
		{
			return;
		}

		// Only the move states act here; every other state leaves Update idle.
		switch( m_state_manager.STATE )
		{
			case UNIT_AI_STATE.MOVE_TO_TARGET:
			case UNIT_AI_STATE.RUN_TO_TARGET:
			{
				// IsPossibleMove is evaluated first and also counts down the retarget timer. When
				// the unit cannot move, the active skill may claim the Move action and switch to
				// SKILL; otherwise an attack is tried, falling back to "stand".
				if( IsPossibleMove() && Util.IsAlive( m_target_unit ) )
				{
					UpdateMoves( m_target_unit.m_unitTransform.position );
				}
                else if( m_skill_mgr.m_activated_skill.Pass( ACTION_INDEX.Move, false ) )
				{
					m_state_manager.STATE = UNIT_AI_STATE.SKILL;
				}
				else if( !m_state_manager.TryStateAttack() )
				{
					m_characterAnimation.Play( "stand", false );
				}
				break;
			}
			case UNIT_AI_STATE.MOVE_TO_POSITION:
			{
				// Moves until within 0.5 of the target position.
				if( !IsNearDistance( m_state_manager.m_targetPosition ) )
				{
					UpdateMoves( m_state_manager.m_targetPosition );
				}
				break;
			}
			case UNIT_AI_STATE.RUN_TO_TARGET_BEHIND:
				{
					// Targets a spot beside the target along x, half the summed collider widths
					// away. With widths 1 and 1, dis is 1; a target not looking left flips it to
					// -1, so the spot is target.x - 1.
					float dis = 0f;
					bool isLookLeft = false;
					Vector3 targetPosition = Vector3.zero;

					// m_useSkill2Rogue chooses the source: m_target_unit or the weak reference
					// m_moveTargetUnit. Either is refilled with the nearest enemy when empty, and
					// with no enemy found the state falls back to TryStateAttack.
					if (m_useSkill2Rogue == false)
					{
						//  타겟 없으면 찾는다
						if (this.m_target_unit == null)
						{
							m_target_unit = UnitTargetFinderComp.FindNearTarget(UNIT_TARGET_TEAM.ENEMY, 0f);
							if (m_target_unit == null)
							{
								m_state_manager.TryStateAttack();
								break;
							}
						}

						//  지금 유닛 위치 : 타겟 유닛 위치 + 타겟의 뒤쪽
						float target_bounds_size_x = this.m_boxCollider.bounds.size.x;
						float bounds_size_x = this.m_boxCollider.bounds.size.x;
						dis = (target_bounds_size_x + bounds_size_x) * 0.5f;

						isLookLeft = m_target_unit.IsLookLeft();
						if (isLookLeft == false)
						{
							dis = -dis;
						}
						targetPosition = m_target_unit.m_unitTransform.position;
					}
					else // 암살자 전용 로직
					{
						if (null == m_moveTargetUnit.UnitRef)
						{
							m_moveTargetUnit = null;
							m_moveTargetUnit = new UnitWeakRef(UnitTargetFinderComp.FindNearTarget(UNIT_TARGET_TEAM.ENEMY, 0f));
							if (null == m_moveTargetUnit.UnitRef)
							{
								m_state_manager.TryStateAttack();
								break;
							}
						}

						float target_bounds_size_x = this.m_boxCollider.bounds.size.x;
						float bounds_size_x = this.m_boxCollider.bounds.size.x;
						dis = (target_bounds_size_x + bounds_size_x) * 0.5f;

						isLookLeft = m_moveTargetUnit.UnitRef.IsLookLeft();
						if (isLookLeft == false)
						{
							dis = -dis;
						}
						targetPosition = m_moveTargetUnit.UnitRef.transform.position;
					}


				// The spot keeps the target's y and z, so only x is offset.
				Vector3 attackPosition = new Vector3(
					targetPosition.x + dis,
					targetPosition.y,
					targetPosition.z
				);

				if( IsPossibleMove() )
				{
					UpdateMoves( attackPosition );
				}
				else
				{
					//  공격 위치에 도달했는지 확인
					if ((attackPosition.x > transform.position.x && isLookLeft == true)
						|| (attackPosition.x < transform.position.x && isLookLeft == false))
					{
						UpdateMoves( attackPosition );
					}
					else
					{
                        
                        //  도달했으면 공격실행
						this.NEVER_DIE = false;

						if( !m_skill_mgr.m_activated_skill.Pass(ACTION_INDEX.Move, false) )
                        {
                            m_state_manager.TryStateAttack();
                        }
					}
				}
				break;
			}
		}
	}

	/// <summary>
	/// Returns true while there is a living target and the state manager reports no attack is
	/// possible yet. Every 2 seconds of accumulated deltaTime it triggers a retarget search, and a
	/// missing or dead target also triggers a search and returns false.
	/// </summary>
	private bool IsPossibleMove()
	{ 
		m_movetotarget_time_value -= Time.deltaTime;
		if( m_movetotarget_time_value < 0f )
		{
			//	MoveTotarget시 타겟 유닛을 다시 찾아서 지정한다.( Find에서 재타겟팅으로 이름 수정했음 )
			m_state_manager.TryStateSearch();

			//
			m_movetotarget_time_value = 2f;
		}
		//

		if (m_target_unit == null || Util.IsAlive(m_target_unit) == false)
		{
			m_state_manager.TryStateSearch();
			return false;
		}

		return !m_state_manager.IsPossibleAttack();
	}
	//
	private float CalculateMoveSpeed()
	{
		// MoveSpeed is replaced by run speed in the run and position states. Each buff rate
		// applies to the running value, so they compound: 4 with ABILITY_UP 0.25 gives 5, then
		// ABILITY_DOWN 0.2 gives 4, and SLOW halves the result.
		float fMoveSpeed = this.MoveSpeed;

		if( m_state_manager.STATE == UNIT_AI_STATE.RUN_TO_TARGET || m_state_manager.STATE == UNIT_AI_STATE.MOVE_TO_POSITION || m_state_manager.STATE == UNIT_AI_STATE.RUN_TO_TARGET_BEHIND )
		{
			fMoveSpeed = m_state_manager.m_run_speed;
		}
		if( m_unitBuffManager )
		{
			fMoveSpeed += fMoveSpeed * m_unitBuffManager.GetRateOfBuffValue( BUFF_EFFECT_TYPE.ABILITY_UP );
			fMoveSpeed += fMoveSpeed * m_unitBuffManager.GetRateOfBuffValue(BUFF_EFFECT_TYPE.CRAZY);
			fMoveSpeed -= fMoveSpeed * m_unitBuffManager.GetRateOfBuffValue(BUFF_EFFECT_TYPE.ABILITY_DOWN);
			fMoveSpeed -= fMoveSpeed * m_unitBuffManager.GetRateOfBuffValue(BUFF_EFFECT_TYPE.GROGGY);
			if( m_unitBuffManager.Get(BUFF_EFFECT_TYPE.SLOW) != null)
			{
				fMoveSpeed *= 0.5f;
			}
		}
		//
		return fMoveSpeed;
	}
	//
	void OnDrawGizmos()
	{
		// Editor gizmo marking the target: yellow for Guardian units, red otherwise.
		if(m_target_unit)
		{
			if(base.CompareTag("Guardian"))
			{
				Gizmos.color = Color.yellow;
			}
			else
			{
				Gizmos.color = Color.red;
			}

			Gizmos.DrawSphere(m_target_unit.m_unitTransform.position, 0.3f);
		}
	}
	//
	private void UpdateMoves( Vector3 target_pos )
	{
		// No movement happens while buffs disable moving or while a skill presentation pauses this
		// unit.
		if(m_unitBuffManager.IsDisMove)
		{
			//이동불가
			return;
		}
		// 이동 셋팅
		float speed = CalculateMoveSpeed();

		// 스킬 연출 중일 땐?
		if( SkillTimeScaler.i.IsPauseIgnoreUnit(this) )
		{
			return;
		}

		// 이동 처리 
		Vector3 dest = ( target_pos - transform.position ).normalized * speed;
		if( IsRangeType )
		{
			dest.y = 0;
			dest.z = 0;
		}
		// 이동
		m_unitController.Move( dest, false);

		// Moving less than 0.1 since the last call counts as blocked. Each other living unit
		// within 1.5 is then considered for a push.
		if(Vector3.Distance(m_pos_move_back, transform.position) < 0.1f)
		{
			List<Unit> list = UnitManager.i.GetListAllInOne();
			for(int i = 0; i < list.Count; i++)
			{
				if(list[i] == this) continue;
				if(!Util.IsAlive(list[i])) continue;
				Unit u = list[i];
				if(Vector3.Distance( m_unitTransform.position, u.m_unitTransform.position ) < 1.5f)
				{
					// A unit counts only when it lies ahead in the x direction of travel; the rest
					// are skipped.
					if(!(dest.x > 0f && m_unitTransform.position.x < u.m_unitTransform.position.x || dest.x < 0f && m_unitTransform.position.x > u.m_unitTransform.position.x)) continue;
					float x = 0;
					// The sideways push of 0.5 along the travel direction applies only in WEEK,
					// EXPLORER or HORDE; elsewhere x stays 0.
					if(App.Instance.GameMode == GAME_MODE.WEEK || App.Instance.GameMode == GAME_MODE.EXPLORER || WaveSystemManager.i.m_waveType == INGAME_WAVE_TYPE.HORDE)
					{
						x = dest.x > 0f ? 0.5f : -0.5f;
					}
					// Units playing a skill are never pushed. A unit above this one is moved
					// further up (+0.5 y and z) and one below is moved down. When the other unit
					// started in a Zone_0 zone and this one is not casting, this unit steps the
					// opposite way instead.
					if(!u.m_skill_mgr.IsPlaying())
					{
						if(m_unitTransform.position.y < u.m_unitTransform.position.y)
						{
							if(m_skill_mgr.IsPlaying())
							{
								u.UnitControllerComp.Move(new Vector3(x, 0.5f, 0.5f));
							}
							else
							{
								if(u.m_startingZoneName == "Zone_0_ally" || u.m_startingZoneName == "Zone_0_enemy")
								{
									UnitControllerComp.Move(new Vector3(0f, -0.5f, -0.5f), false);
								}
								else
								{
									u.UnitControllerComp.Move(new Vector3(x, 0.5f, 0.5f));
								}
							}
						}
						else
						{
							if(m_skill_mgr.IsPlaying())
							{
								u.UnitControllerComp.Move(new Vector3(x, -0.5f, -0.5f));
							}
							else
							{
								if(u.m_startingZoneName == "Zone_0_ally" || u.m_startingZoneName == "Zone_0_enemy")
								{
									UnitControllerComp.Move(new Vector3(0f, 0.5f, 0.5f), false);
								}
								else
								{
									u.UnitControllerComp.Move(new Vector3(x, -0.5f, -0.5f));
								}
							}
						}
					}
				}
			}
		}
		// The position after moving is recorded for the next call's blocked check.
		m_pos_move_back = transform.position;
		// 타입에 맞게 시선처리
		LookTargetAni( target_pos );
		//
	}

	private bool IsNearDistance( Vector3 target_pos )
	{
		return Vector3.Distance( m_unitTransform.position, target_pos ) < 0.5f;
	}

	/// <summary>
	/// Every 2 seconds while alive, this checks z against the range -2.63 to 0.8. A unit outside it
	/// is pushed 0.5 back toward the range on each fixed update until inside; a unit at z 1.2, for
	/// example, moves by -0.5 per step.
	/// </summary>
	private IEnumerator CheckGroundOut()
	{
		while(this && DEATH == false)
		{
			yield return new WaitForSeconds(2);
			while(this)
			{
				if(m_unitTransform.position.z > 0.8f)
				{
					UnitControllerComp.Move(new Vector3(0f, 0f, -0.5f));
				}
				else if(m_unitTransform.position.z < -2.63f)
				{
					UnitControllerComp.Move(new Vector3(0f, 0f, 0.5f));
				}
				else
				{
					break;
				}
				yield return new WaitForFixedUpdate();
			}
		}
	}
	#endregion
};
