/*
 * Moves a unit with iTween tweens (airborne pop, dash, jump, knockback, push, pull, backdown, fly)
 * and with per-frame gravity applied through its CharacterController. Each Start method stops any
 * tween on the object, fills a Hashtable of iTween arguments, and most route completion to
 * OnFinish with a tag string; for dash, jump, fly and backdown that reports back to the active
 * skill. Many Start methods call SetStartAirBorne, which marks the unit as flying, records the
 * ground height for the shadow and shifts the controller center. While gravity is on, Update
 * applies gravity only when no iTween component is present and clears the accumulated Move input
 * each frame. While flying it pins the shadow at the recorded height; after landing it clears that
 * height and restores the controller center.
 */
using UnityEngine;
using System.Collections;
using System;

public class UnitController : MonoBehaviour
{
    private Unit m_unit;
    private CharacterController m_characterController;
    private BoxCollider m_collider;

    /// <summary>
    /// Set by StartDash and StartBackdown and used to face the unit, including again when a dash
    /// finishes.
    /// </summary>
    private Vector3 m_targetPosition;
    /// <summary>
    /// Sum of all Move calls since the last Update; its y is overwritten by gravity while falling,
    /// and it is zeroed every Update while gravity is on.
    /// </summary>
    private Vector3 m_move_vector;
    /// <summary>
    /// Public destination for StartBackdown when is_cached_pos is true.
    /// </summary>
    public Vector3 m_cached_pos = new Vector3();
    /// <summary>
    /// Vertical fall speed, decreased by 20 per second while airborne; after 0.5 s of falling it is
    /// -10.
    /// </summary>
    private float m_accelerate_gravity;
    private bool m_use_gravity = true;
    /// <summary>
    /// Raised by SetStartAirBorne and cleared by Update only after landing; while true, the shadow
    /// stays at m_shadow_y_world.
    /// </summary>
    private bool m_is_flying = false;

    /// <summary>
    /// Zero means no height is recorded, so chained airborne calls keep the first ground height.
    /// </summary>
    private float m_shadow_y_world = 0f;
    /// <summary>
    /// Reset to 0 by SetStartAirBorne so the first grounded frame afterwards does not end the
    /// flight: grounded makes it 1, the next frame is forced through the gravity branch (2), and
    /// the next grounded frame makes it 3, clearing m_is_flying.
    /// </summary>
    private int m_airborne_status_count;

    public bool UseGravity
    {
        get
        {
            return this.m_use_gravity;
        }
        set
        {
            this.m_use_gravity = value;
        }
    }

    /// <summary>
    /// Flag from the latest Move call; Update uses it to switch run back to stand once movement
    /// stops.
    /// </summary>
    private bool m_bPushedMe = false;
    /// <summary>
    /// Looked up only while null; Unity's == treats a destroyed component as null, so the lookup
    /// runs again after a tween ends.
    /// </summary>
    private iTween cachediTween;

    /// <summary>
    /// Caches the components every other method depends on; Unit and BoxCollider are dereferenced
    /// without null checks.
    /// </summary>
    void Awake()
    {
        this.m_unit = base.GetComponent<Unit>();
        this.m_characterController = base.GetComponent<CharacterController>();
        this.m_collider = base.GetComponent<BoxCollider>();
    }

    /// <summary>
    /// The x offset has a magnitude of 0.1–0.5, positive when the unit looks left and negative
    /// otherwise, and the y lift is 0.5–1.
    /// </summary>
    public void StartAirBorne(float time)
    {
        iTween.Stop(base.gameObject);
        Hashtable args = new Hashtable();
        float minRange = m_unit.IsLookLeft() ? 0.1f : -0.1f;
        float maxRange = m_unit.IsLookLeft() ? 0.5f : -0.5f;
        args.Add("amount", new Vector3(UnityEngine.Random.Range(minRange, maxRange), UnityEngine.Random.Range(0.5f, 1f), 0f));
        args.Add("time", time);
        args.Add("oncomplete", "OnFinish");
        args.Add("oncompletetarget", base.gameObject);
        args.Add("oncompleteparams", "airborne");
        iTween.MoveBy(base.gameObject, args);
        SetStartAirBorne();
    }

    /// <summary>
    /// Example with both colliders 1 wide and a target 5 away: the half widths sum to 1, so FRONT
    /// stops at 4, BACK at 6 and THROUGH at 9, a fixed 4 past the target. A positive speed
    /// overrides time.
    /// </summary>
    public void StartDash(Vector3 target_pos, Unit target, float time = 0.5f, float speed = 0f, DASH_POS_TYPE pos_type = DASH_POS_TYPE.TARGET_CENTER, iTween.EaseType ease_type = iTween.EaseType.linear)
    {
        iTween.Stop(base.gameObject);
        var dash_pos = target_pos;
        var dir = (target_pos - this.transform.position).normalized;
        var dist = Vector3.Distance(target_pos, this.transform.position);

        float target_collider_x_size = m_collider.bounds.size.x * 0.5f;
        if (target != null)
        {
            target_collider_x_size += target.GetComponent<BoxCollider>().bounds.size.x * 0.5f;
        }

        switch (pos_type)
        {
            case DASH_POS_TYPE.TARGET_FRONT:
                dash_pos = this.transform.position + dir * (dist - target_collider_x_size);
                break;
            case DASH_POS_TYPE.TARGET_CENTER:
                break;
            case DASH_POS_TYPE.TARGET_BACK:
                dash_pos = this.transform.position + dir * (dist + target_collider_x_size);
                break;
            case DASH_POS_TYPE.TARGET_THROUGH:
                dash_pos = this.transform.position + dir * (dist + 4);
                break;
        }
        Hashtable args = new Hashtable();
        args.Add("position", dash_pos);
        args.Add("easetype", ease_type);
        if (speed > 0f)
            args.Add("speed", speed);
        else
            args.Add("time", time);
        args.Add("oncomplete", "OnFinish");
        args.Add("oncompletetarget", base.gameObject);
        args.Add("oncompleteparams", "dash");
        iTween.MoveTo(base.gameObject, args);
        // The facing target is the requested point, not the adjusted dash_pos.
        m_targetPosition = target_pos;
        m_unit.LookTargetAni(m_targetPosition);
    }

    /// <summary>
    /// target must not be null. The path goes through the midpoint raised by 2: from (0,0,0) to
    /// (4,0,0) it passes (2,2,0). The speed parameter is passed as the tween time.
    /// </summary>
    public void StartJump(Unit target, float speed = 0.5f, DASH_POS_TYPE pos_type = DASH_POS_TYPE.TARGET_CENTER, iTween.EaseType ease_type = iTween.EaseType.linear)
    {
        iTween.Stop(base.gameObject);
        Vector3 target_pos = target.transform.position;

        Vector3 dir = target.transform.position - this.transform.position;
        float dist = Vector3.Distance(target.transform.position, this.transform.position);
        switch (pos_type)
        {
            case DASH_POS_TYPE.TARGET_FRONT:
                target_pos = this.transform.position + dir.normalized * (dist - 1f);
                break;
            case DASH_POS_TYPE.TARGET_CENTER:
                break;
            case DASH_POS_TYPE.TARGET_BACK:
                target_pos = this.transform.position + dir.normalized * (dist + 0.3f);
                break;
        }

        Vector3[] waypoints = new Vector3[2];
        Vector3 dest = this.transform.position + (target_pos - this.transform.position) / 2;
        dest.y += 2f;
        waypoints[0] = dest;
        waypoints[1] = target_pos;

        Hashtable args = new Hashtable();
        args.Add("path", waypoints);

        args.Add("easetype", ease_type);
        args.Add("time", speed);
        args.Add("oncomplete", "OnFinish");
        args.Add("oncompletetarget", base.gameObject);
        args.Add("oncompleteparams", "jump");
        iTween.MoveTo(base.gameObject, args);
    }
    /// <summary>
    /// Returns while any tween is running, so a knockback never interrupts one. ENEMYZONE picks the
    /// sign from the attacker's Guardian tag, LOOKING from the attacker's facing, and FAR pushes
    /// away from the attacker on x.
    /// </summary>
    public void StartKnockBack(Unit from_enemy, CC_TYPE knockback_type, float amount, float ccTime = 1)
    {
        if (base.GetComponent<iTween>() != null) return;
        iTween.Stop(gameObject);
        float kbValue = 0f;
        switch (knockback_type)
        {
            case CC_TYPE.KNOCKBACK_ENEMYZONE:
                kbValue = from_enemy.CompareTag("Guardian") ? amount : -amount;
                break;
            case CC_TYPE.KNOCKBACK_LOOKING:
                kbValue = from_enemy.IsLookLeft() ? -amount : amount;
                break;
            case CC_TYPE.KNOCKBACK_FAR:
                kbValue = (from_enemy.transform.position.x < base.transform.position.x) ? amount : -amount;
                break;
            default:
                // An unknown type returns before SetStartAirBorne, so the unit does not go
                // airborne.
                Debug.LogError("Fatal Error : Invalid Knockback Type : " + knockback_type);
                return;
        }
        Hashtable args = new Hashtable();
        args.Add("amount", new Vector3(kbValue, 0, 0));
        args.Add("time", ccTime);
        args.Add("oncomplete", "OnFinish");
        args.Add("oncompletetarget", gameObject);
        args.Add("oncompleteparams", "knockback");
        iTween.MoveBy(gameObject, args);

        SetStartAirBorne();
    }
    /// <summary>
    /// The unit is pushed away from the attacker on x unless useDirection is -1 or 1; other values
    /// keep the computed side. With dist 0.5 and the attacker on the left, the path is (+0.25,
    /// +0.5) then (+0.5, 0).
    /// </summary>
    public void StartPush(Unit from_enemy, float dist = 0.5f, float ccTime = 1, int useDirection = 0)
    {
        if (base.GetComponent<iTween>() != null)
            return;
        iTween.Stop(base.gameObject);
        float push_dist = ((from_enemy.transform.position.x < base.transform.position.x) ? dist : -dist);
        if (useDirection != 0)
        {
            if (useDirection == -1)
                push_dist = -dist;
            else if (useDirection == 1)
                push_dist = dist;
        }
        Vector3[] waypoints = new Vector3[2];
        waypoints[0] = this.transform.position + new Vector3(push_dist * 0.5f, 0.5f, 0f);
        waypoints[1] = this.transform.position + new Vector3(push_dist, 0f, 0f);

        Hashtable args = new Hashtable();
        args.Add("path", waypoints);
        args.Add("time", ccTime);
        args.Add("oncomplete", "OnFinish");
        args.Add("oncompletetarget", base.gameObject);
        args.Add("oncompleteparams", "push");
        iTween.MoveTo(base.gameObject, args);

        SetStartAirBorne();
    }
    /// <summary>
    /// The unit lands pullDist from the attacker on the side it currently occupies, keeping its own
    /// y and z. Example: attacker x 2, unit x 5, pull 0.8 gives arrival x 2.8. The "push" tag means
    /// OnFinish only nudges the controller.
    /// </summary>
    public void StartPull(Unit from_attacker, float distMin = 0.5f, float distMax = 1f)
    {
        if (null != base.GetComponent<iTween>())
            return;
        iTween.Stop(base.gameObject);

        float pullDist = UnityEngine.Random.Range(distMin, distMax);
        float push_dist = ((from_attacker.transform.position.x < base.transform.position.x) ? pullDist : -pullDist);
        float unitArrivalPos = from_attacker.transform.position.x;
        unitArrivalPos += push_dist;

        float savePos = base.transform.position.y;
        float saveHeight = base.transform.position.z;

        Vector3[] waypoints = new Vector3[2];
        waypoints[0] = this.transform.position;
        waypoints[1] = new Vector3(unitArrivalPos, savePos, saveHeight);

        Hashtable args = new Hashtable();
        args.Add("path", waypoints);
        args.Add("time", 1);
        args.Add("oncomplete", "OnFinish");
        args.Add("oncompletetarget", base.gameObject);
        args.Add("oncompleteparams", "push");
        iTween.MoveTo(base.gameObject, args);

        SetStartAirBorne();
    }
    /// <summary>
    /// The unit ends 1.5 units from the attacker on the side it came from. The tween has no
    /// completion callback, so OnFinish and SetStartAirBorne are not reached.
    /// </summary>
    public void StartPullTarget(Unit fromAttacker, float moveSpeed, float distMin = 0.5f, float distMax = 1f)
    {
        if(null != base.GetComponent<iTween>())
            return;
        iTween.Stop(base.gameObject);

        Vector3 checkLookingPos = fromAttacker.transform.position - this.transform.position;
        Vector3 position = new Vector3(1.5f, 0.0f, 0.0f);
        if (checkLookingPos.x > 0.0f)
            position *= -1.0f;

        Vector3[] waypoints = new Vector3[2];
        waypoints[0] = this.transform.position;
        waypoints[1] = fromAttacker.transform.position + position;

        Hashtable args = new Hashtable();
        args.Add("path", waypoints);
        args.Add("time", moveSpeed);
        iTween.MoveTo(base.gameObject, args);
    }

    /// <summary>
    /// The unit moves by +dist when looking left and -dist otherwise, arcing 0.5 up at the halfway
    /// point. With is_cached_pos it goes through the flat midpoint to m_cached_pos and does not go
    /// airborne. isLookTarget keeps the previous m_targetPosition for facing.
    /// </summary>
    public void StartBackdown(float dist = 3, bool is_cached_pos = false, bool isLookTarget = false)
    {
        iTween.Stop(base.gameObject);
        var look_pos = base.transform.position;

        //상태에 따라 뒤로 밀치는 방향 다르게 구현함.
        if (!m_unit.IsLookLeft())
            dist *= -1f;

        Vector3[] waypoints = new Vector3[2];
        if (!is_cached_pos)
        {
            waypoints[0] = this.transform.position + new Vector3(dist * 0.5f, 0.5f, 0f);
            waypoints[1] = this.transform.position + new Vector3(dist, 0f, 0f);
        }
        else
        {
            waypoints[0] = this.transform.position + (m_cached_pos - this.transform.position) / 2;
            waypoints[1] = m_cached_pos;
        }

        Hashtable args = new Hashtable();
        args.Add("path", waypoints);
        args.Add("time", 1f);
        args.Add("oncomplete", "OnFinish");
        args.Add("oncompletetarget", base.gameObject);
        args.Add("oncompleteparams", "backdown");
        iTween.MoveTo(base.gameObject, args);

        if(!is_cached_pos)
            SetStartAirBorne();
        
        if(!isLookTarget)
            m_targetPosition = waypoints[1];

        m_unit.LookTargetAni(m_targetPosition);
    }

    /// <summary>
    /// Starts airborne with gravity off, so Update skips gravity during the rise. On completion the
    /// "fly" branch re-enables it and the unit falls. Without the callback, gravity stays off until
    /// UseGravity or SetStartAirBorne turns it on.
    /// </summary>
    public void StartFly(float height = 2, float time = 0.5f, bool need_finish_callback = true)
    {
        iTween.Stop(base.gameObject);
        Hashtable args = new Hashtable();
        args.Add("amount", new Vector3(0, height, 0));
        args.Add("time", time);
        if (need_finish_callback)
        {
            args.Add("oncomplete", "OnFinish");
            args.Add("oncompletetarget", gameObject);
            args.Add("oncompleteparams", "fly");
        }
        iTween.MoveBy(gameObject, args);
        
        SetStartAirBorne(false);
    }

    /// <summary>
    /// The speed is added before the early returns, so the motion still applies in the next Update.
    /// Those returns only skip starting the run animation. Several calls in one frame add up.
    /// </summary>
    public void Move(Vector3 speed, bool bPushedMe = false)
    {
        m_move_vector += speed;
        m_bPushedMe = bPushedMe;
        if (bPushedMe)
        {
            if (m_unit.UnitBasicAttackComp.IS_ATTACK_ANIMATION_PLAYING == true)
                return;
        }
        if (m_unit.m_skill_mgr.IsPlaying())
            return;

        if(!m_unit.m_characterAnimation.IsPlaying(TYPE_ANI_ACTION.run.ToString()))
            m_unit.RunAnimation(TYPE_ANI_ACTION.run, 1f);
    }

    /// <summary>
    /// Called by iTween with the tag from oncompleteparams; the Pass calls expect an activated
    /// skill to exist.
    /// </summary>
    public void OnFinish(string type_name)
    {
        switch (type_name)
        {
            case "push":
                break;
            case "knockback":
                break;
            case "dash":
                m_unit.LookTargetAni(m_targetPosition);
                m_unit.m_skill_mgr.m_activated_skill.Pass(ACTION_INDEX.Dash, false);
                break;
            case "jump":
                m_unit.m_skill_mgr.m_activated_skill.Pass(ACTION_INDEX.Jump, false);
                break;
            case "airborne":
                break;
            case "fly":
                SetStartAirBorne();
                m_unit.m_skill_mgr.m_activated_skill.Pass(ACTION_INDEX.Fly, false);
                break;
            case "backdown":
                m_unit.m_skill_mgr.m_activated_skill.Pass(ACTION_INDEX.Backdown, false);
                break;
        }
        // A tiny downward move refreshes CharacterController.isGrounded, which reflects only the
        // last Move.
        m_characterController.Move(new Vector3(0, -Time.deltaTime, 0));
    }

    public void SetStartAirBorne(bool use_gravity = true)
    {
        m_is_flying = true;
        m_use_gravity = use_gravity;
        m_airborne_status_count = 0;
        // The height is recorded only while unset, from the unit transform's current y.
        if(m_shadow_y_world == 0f)
            m_shadow_y_world = m_unit.m_unitTransform.position.y;
        SetCharacterColliderPosition(true);
    }

    /// <summary>
    /// Airborne moves the controller center x to 100; otherwise the center is reset to (0, 1, 0).
    /// </summary>
    private void SetCharacterColliderPosition(bool airborne)
    {
        if (airborne)
        {
            var center = m_characterController.center;
            center.x = 100f;
            m_characterController.center = center;
        }
        else
        {
            m_unit.m_characterController.center = new Vector3(0, 1f, 0);
        }
    }

    void Update()
    {
        if (m_use_gravity)
        {
            if(cachediTween == null)
                cachediTween = GetComponent<iTween>();

            // Gravity and Move input apply only when no tween is driving the transform.
            if (cachediTween == null)
            {
                //중력 사용하는데 지면에 닿지 않거나 airborne 상태일때
                if (m_characterController.isGrounded == false || m_airborne_status_count == 1)
                {
                    m_accelerate_gravity -= 20f * Time.deltaTime;
                    m_move_vector.y = m_accelerate_gravity;
                    m_airborne_status_count = 2;
                }
                else
                {
                    // The first grounded frame after SetStartAirBorne yields 1 and keeps the unit
                    // flying; any later grounded frame clears the flag.
                    if (++m_airborne_status_count != 1)
                    {
                        m_is_flying = false;
                    }
                    m_accelerate_gravity = 0f;
                }

                if (m_characterController.enabled == true)
                    m_characterController.Move(m_move_vector * Time.deltaTime);

                // The run animation stops only when the movement came from a Move call flagged as
                // pushed and the accumulated vector is near zero.
                if (Vector3.Distance(m_move_vector, Vector3.zero) < 0.01f &&  (m_unit) && m_bPushedMe)
                {
                    if (m_unit.m_characterAnimation.IsPlaying(TYPE_ANI_ACTION.run.ToString()))
                    {
                        m_unit.RunAnimation(TYPE_ANI_ACTION.stand, 1f);
                    }
                }
            }
            else
            {
                m_accelerate_gravity = 0f;  // 원래 내려가던 중력 0으로 초기화.
            }
            // Move input is consumed every frame, so callers must call Move each frame to keep
            // moving.
            m_move_vector = Vector3.zero;
        }

        if (m_is_flying == true && m_unit != null)
        {
            // The shadow follows the unit's x and z but stays at the recorded y while the unit is
            // more than 0.01 above or below it.
            if (Mathf.Abs(m_unit.m_unitTransform.position.y - m_shadow_y_world) > 0.01f)
            {
                var pos = m_unit.m_unitTransform.position;
                pos.y = m_shadow_y_world;
                m_unit.m_shadow.transform.position = pos;
            }
        }
        else
        {
            // Runs every frame while not flying, so the next SetStartAirBorne records a fresh
            // ground height.
            m_shadow_y_world = 0f;

                // 캐릭터 collider 원래 대로.
            SetCharacterColliderPosition(false);
        }
    }
}
