/*
 * Drives one spawned drop from launch to collection. Fire stores the type and value, then picks
 * the motion. Soul balls take their target from SoulChangeButton.i and fly a curved two-point
 * iTween path. Other items are thrown with physics, then after about a second tween to m_target,
 * which must already be set. Both motions end in OnFinishMove through iTween's oncomplete. It
 * snaps the item onto the target and reports the loot. For soul types it also adds power or mana
 * and plays the soul effect; it then destroys the item.
 */
using UnityEngine;
using System.Collections;

public class ItemDropObject : MonoBehaviour
{
	public Transform m_target;
	public DROP_ITEM_ID_TYPE m_type;
    public bool m_sucking;
    /// <summary>
    /// Passed to LootingGolds truncated to int; it is also the point amount for the critical soul
    /// types.
    /// </summary>
    public float m_value;

	public void Fire(DROP_ITEM_ID_TYPE type, float val = 0)
	{
        this.m_value = val;

		this.m_type = type;
		switch(type)
		{
            case DROP_ITEM_ID_TYPE.SOUL_BALL_POWER:
            case DROP_ITEM_ID_TYPE.SOUL_BALL_POWER_x100:
            case DROP_ITEM_ID_TYPE.SOUL_BALL_POWER_CRITICAL:
                this.m_target = SoulChangeButton.i.m_targetBallPower;
                this.StartCoroutine(FireSoulPiece());
				break;
            case DROP_ITEM_ID_TYPE.SOUL_BALL_MANA:
            case DROP_ITEM_ID_TYPE.SOUL_BALL_MANA_x100:
            case DROP_ITEM_ID_TYPE.SOUL_BALL_MANA_CRITICAL:
                this.m_target = SoulChangeButton.i.m_targetBallMana;
                this.StartCoroutine(FireSoulPiece());
                break;
			default:
				this.StartCoroutine(FireBoundItem());
				break;
		}
	}

    public IEnumerator FireBoundItem()
    {
        // The push is mostly upward, y 6 against x ±0.7 and z ±0.3, then scaled by an integer from
        // 150 to 249. Example: x 0.5 at scale 200 gives (100, 1200, z).
        Vector3 rand_dir = new Vector3(Random.Range(-0.7f, 0.7f), 6f, Random.Range(-0.3f, 0.3f));
        rand_dir *= Random.Range(150, 250);

        rigidbody.AddForce(rand_dir);
        rigidbody.mass *= 2;

		// Spins the grandchild of fake money, or of the type whose enum value is 0; the prefab
		// needs a child with its own child.
		if(m_type == DROP_ITEM_ID_TYPE.MONEY_FAKE || (int)m_type == 0)
		{
			iTween.RotateBy(transform.GetChild(0).transform.GetChild(0).gameObject, new Vector3(0f,5f,0f), 2f);
		}

        yield return new WaitForSeconds(0.1f);
        GetComponent<BoxCollider>().enabled = true;
        // After one more second, gravity and the collider go off and the item shrinks while
        // tweening 0.3 s to the target's current position.
        yield return new WaitForSeconds(1f);
        rigidbody.useGravity = false;
        GetComponent<BoxCollider>().enabled = false;
        iTween.ScaleTo(gameObject, new Vector3(0.6f, 0.6f, 0.6f), 0.8f);
        Hashtable ht = new Hashtable();
        ht.Add("time", 0.3f);
        ht.Add("easetype", iTween.EaseType.easeInOutQuad);
        ht.Add("position", m_target.position);
        ht.Add("oncomplete", "OnFinishMove");
        iTween.MoveTo(gameObject, ht);
    }

    private IEnumerator FireSoulPiece()
    {
        m_sucking = false;

        float delay = Random.Range(1f, 1.5f);
        Vector3[] path_list = new Vector3[2];
        // The control point is 2–3 units above and up to 3 to either side of the start, keeping
        // its z; the end is where the target was at launch.
        path_list[0] = new Vector3(Random.Range(-3f, 3f), Random.Range(2f, 3f), 0f) + transform.position;
        path_list[1] = m_target.position;

        Hashtable ht = new Hashtable();
        ht.Add("time", delay);
        ht.Add("easetype", iTween.EaseType.easeInSine);
		ht.Add("path", path_list);
		ht.Add("movetopath", true);
        ht.Add("oncomplete", "OnFinishMove");
        iTween.MoveTo(gameObject, ht);
        yield break;
    }

    void OnFinishMove()
    {
        // Stopping all tweens also cuts off the 0.8 s ScaleTo still running when a money item's
        // 0.3 s move ends.
        iTween.Stop(gameObject);
        transform.position = m_target.position;
        transform.parent = m_target;
        
        // Every type is reported, soul types included; for example, m_value 12.7 is passed as 12.
        IngameLooting.i.LootingGolds(m_type, (int)m_value);

        // 소울 획득시 파워, 마나 추가
        switch ( m_type )
        {
            case DROP_ITEM_ID_TYPE.SOUL_BALL_POWER:
                SoulChangeButton.i.AddPowerPoint(10f);
                break;
            // The x100 types add 50, not 100; the critical types add the value given to Fire.
            case DROP_ITEM_ID_TYPE.SOUL_BALL_POWER_x100:
                SoulChangeButton.i.AddPowerPoint(50f);
                break;
            case DROP_ITEM_ID_TYPE.SOUL_BALL_POWER_CRITICAL:
                SoulChangeButton.i.AddPowerPoint(m_value);
                break;
            case DROP_ITEM_ID_TYPE.SOUL_BALL_MANA:
                SoulChangeButton.i.AddManaPoint(10f);
                break;
            case DROP_ITEM_ID_TYPE.SOUL_BALL_MANA_x100:
                SoulChangeButton.i.AddManaPoint(50f);
                break;
            case DROP_ITEM_ID_TYPE.SOUL_BALL_MANA_CRITICAL:
                SoulChangeButton.i.AddManaPoint(m_value);
                break;
        }

        switch (m_type)
        {
            case DROP_ITEM_ID_TYPE.SOUL_BALL_POWER:
            case DROP_ITEM_ID_TYPE.SOUL_BALL_POWER_x100:
            case DROP_ITEM_ID_TYPE.SOUL_BALL_POWER_CRITICAL:
                // A coroutine cannot start on an inactive object, so in that case this method
                // schedules no destroy.
                if(gameObject.activeInHierarchy) {
                    StartCoroutine(WaitDest());
                }
                SoulChangeButton.i.PlayGetSoulEffect(true);
                break;
            case DROP_ITEM_ID_TYPE.SOUL_BALL_MANA:
            case DROP_ITEM_ID_TYPE.SOUL_BALL_MANA_x100:
            case DROP_ITEM_ID_TYPE.SOUL_BALL_MANA_CRITICAL:
                if(gameObject.activeInHierarchy) {
                    StartCoroutine(WaitDest());
                }
                SoulChangeButton.i.PlayGetSoulEffect(false);
                break;
            default:
        		Destroy(gameObject);
                break;
        }
    }

    private IEnumerator WaitDest()
    {
		yield return new WaitForSeconds(0.1f);
        Destroy(gameObject);
    }
}
