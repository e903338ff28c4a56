/*
 * Spawns the pickups for dropped money and soul balls and sends each one toward its collection
 * point. Play turns on the effect camera, converts the start position into effect or UI space, and
 * starts the Fire coroutine. Fire instantiates one jittered prefab per count, attaches an
 * ItemDropObject, and hands it the type, target and value. Awake publishes the instance through i,
 * OnDestroy clears it, and Start places the gold target over the UI resource icon.
 */
using UnityEngine;
using System.Collections;

public class ItemDropEffecter : MonoBehaviour {

	/// <summary>
	/// Backing field for i: null before Awake and after OnDestroy, so callers must not use i
	/// outside that span.
	/// </summary>
	static ItemDropEffecter m_this;
	public GameObject m_cameraObject;
	public GameObject m_item_gold;
	public GameObject m_item_ruby;
	public GameObject m_item_topaz;
	public GameObject m_item_arcane_stone;
	public GameObject m_item_box;
	public GameObject m_item_soul_power;
	public GameObject m_item_soul_mana;
	public GameObject m_item_etc;
	
	/// <summary>
	/// Destination handed to every money drop as its m_target; only Start positions it.
	/// </summary>
	public Transform m_target_gold;

	public enum RESOURCE_TYPE
	{
		COMMON,
		ARCANE_STONE,
		RUBY,
		TOPAZ,
	}

	public static ItemDropEffecter i
	{
		get{
			return m_this;
		}
	}

	void Awake()
	{
		m_this = this;
		m_cameraObject.SetActive(false);
	}

    void Start()
    {
        // The icon goes to screen through the UI camera and back to world through the effect
        // camera, so the target lands where the icon appears. The screen point's z, the icon's
        // depth before the UI camera, becomes its depth before the effect camera.
        Vector3 mScreenPos = IngameUIMain.Instance.m_cameraUIMain.WorldToScreenPoint(IngameUIMain.Instance.m_sprResourceIcon.transform.position);
        m_target_gold.transform.position = m_cameraObject.camera.ScreenToWorldPoint(mScreenPos);
    }

	void OnDestroy()
	{
		m_this = null;
	}

	/// <summary>
	/// Soul ball types always go to UI space and ignore space; for other types, space false keeps
	/// pos_start unchanged.
	/// </summary>
	public void Play(DROP_ITEM_ID_TYPE type, int count, Vector3 pos_start, float val = 0, bool space = true, RESOURCE_TYPE resType = ItemDropEffecter.RESOURCE_TYPE.COMMON)
	{
        m_cameraObject.SetActive(true);

        switch (type)
        {
            case DROP_ITEM_ID_TYPE.SOUL_BALL_POWER:
            case DROP_ITEM_ID_TYPE.SOUL_BALL_POWER_x100:
            case DROP_ITEM_ID_TYPE.SOUL_BALL_POWER_CRITICAL:
            case DROP_ITEM_ID_TYPE.SOUL_BALL_MANA:
            case DROP_ITEM_ID_TYPE.SOUL_BALL_MANA_x100:
            case DROP_ITEM_ID_TYPE.SOUL_BALL_MANA_CRITICAL:
                StartCoroutine( Fire(type, count, TranslateToUISpace(pos_start), val, 0.1f, resType) );
                break;

            default:
                StartCoroutine( Fire(type, count, space ? TranslateToEffectSpace(pos_start) : pos_start, val, 0.1f, resType) );
                break;
        }
	}

	Vector3 TranslateToEffectSpace(Vector3 pos_org)
	{
		// The main camera's x is removed, then the point is carried as a local point of this
		// effecter by moving and rotating a parent onto this transform. Example, no rotation:
		// effecter at (10,0,0), camera x 3, pos_org (5,1,0) gives (2,1,0) then (12,1,0).
		pos_org.x -= Camera.main.transform.position.x;

		GameObject obj = new GameObject("t_parent");
		GameObject child = new GameObject("t_child");
		obj.transform.position = new Vector3();
		child.transform.parent = obj.transform;
		child.transform.position = pos_org;
		obj.transform.position = transform.position;
		obj.transform.rotation = transform.rotation;
		Vector3 ret = child.transform.position;
		// Destroy takes effect at frame end; ret was already read.
		Destroy(obj);
		Destroy(child);

		return ret;
	}

    Vector3 TranslateToUISpace(Vector3 pos_org)
    {
        Vector3 ret = new Vector3();

        // The offset from the main camera is replayed from the UI camera. Example: (5,2,8), with
        // the main camera at (3,0,-10) and the UI camera at (100,0,0), gives (102,2,0) once z is
        // flattened.
        ret = pos_org - Camera.main.transform.position;
        ret += GameObject.FindGameObjectWithTag("Camera_IngameUIMain").transform.position;

        ret.z = 0;

        return ret;
    }

	IEnumerator Fire(DROP_ITEM_ID_TYPE type, int count, Vector3 pos_start, float val, float pos_amount = 0.1f, RESOURCE_TYPE resType = ItemDropEffecter.RESOURCE_TYPE.COMMON)
	{
		for(int i = 0; i < count; ++i)
		{
			// Fake money stops after index 15, so count 40 spawns only 16.
			if(type == DROP_ITEM_ID_TYPE.MONEY_FAKE && i > 15) {break;}

			float random_x = Random.Range(-pos_amount, pos_amount);
			float random_y = Random.Range(-pos_amount, pos_amount);

			Vector3 random_pos = pos_start;
			random_pos.x += random_x;
			random_pos.y += random_y;

            GameObject resObject = null;
            switch ( type )
            {
                case DROP_ITEM_ID_TYPE.MONEY_RESULT:
                case DROP_ITEM_ID_TYPE.MONEY_FAKE:
                    switch ( resType )
                    {
                        case ItemDropEffecter.RESOURCE_TYPE.COMMON:
                            resObject = m_item_gold;
                            break;

                        case ItemDropEffecter.RESOURCE_TYPE.ARCANE_STONE:
                            resObject = m_item_arcane_stone;
                            break;

                        case ItemDropEffecter.RESOURCE_TYPE.RUBY:
                            resObject = m_item_ruby;
                            break;

                        case ItemDropEffecter.RESOURCE_TYPE.TOPAZ:
                            resObject = m_item_topaz;
                            break;
                    }
                    break;

                case DROP_ITEM_ID_TYPE.SOUL_BALL_POWER:
                case DROP_ITEM_ID_TYPE.SOUL_BALL_POWER_x100:
                case DROP_ITEM_ID_TYPE.SOUL_BALL_POWER_CRITICAL:
                    resObject = m_item_soul_power;
                    break;

                case DROP_ITEM_ID_TYPE.SOUL_BALL_MANA:
                case DROP_ITEM_ID_TYPE.SOUL_BALL_MANA_x100:
                case DROP_ITEM_ID_TYPE.SOUL_BALL_MANA_CRITICAL:
                    resObject = m_item_soul_mana;
                    break;
            }

            // type and resType are fixed for the whole loop, so an unmatched pair ends the
            // coroutine on the first pass and nothing spawns.
            if(resObject == null) {yield break;}

			GameObject instObject = Instantiate( resObject , random_pos, Quaternion.identity) as GameObject;
			var item = instObject.AddComponent<ItemDropObject>();

            switch (type)
			{
                case DROP_ITEM_ID_TYPE.MONEY_RESULT:
                case DROP_ITEM_ID_TYPE.MONEY_FAKE: 
                    // Soul types get their target inside ItemDropObject.Fire instead.
                    item.m_target = m_target_gold; 
                    break;

                case DROP_ITEM_ID_TYPE.SOUL_BALL_POWER:
                case DROP_ITEM_ID_TYPE.SOUL_BALL_POWER_x100:
                case DROP_ITEM_ID_TYPE.SOUL_BALL_POWER_CRITICAL:
                case DROP_ITEM_ID_TYPE.SOUL_BALL_MANA:
                case DROP_ITEM_ID_TYPE.SOUL_BALL_MANA_x100:
                case DROP_ITEM_ID_TYPE.SOUL_BALL_MANA_CRITICAL:
                    item.tag = "SkillPoint";
                    break;
			}

			item.m_type = type;

            // Only MONEY_RESULT and the critical souls pass val; the default call leaves the value
            // at 0. Critical souls are spaced by a random 0.02–0.3 s gap and the rest by 0.02 s.
            switch (type)
            {
                case DROP_ITEM_ID_TYPE.MONEY_RESULT:
                    item.Fire(type, val);
                    yield return new WaitForSeconds(0.02f);
                    break;

                case DROP_ITEM_ID_TYPE.SOUL_BALL_POWER_CRITICAL:
                case DROP_ITEM_ID_TYPE.SOUL_BALL_MANA_CRITICAL:
                    item.Fire(type, val);
                    yield return new WaitForSeconds(Random.Range(0.02f, 0.3f));
                    break;

				default: 
					item.Fire(type);
					yield return new WaitForSeconds(0.02f);
					break;
            }
		}
	}
}
