/*
 * Controls an NPC portrait made of a body sprite, optional part sprites, five facial-expression
 * sprites and six effect anchors, all found by child name in Awake. SetFacial shows one
 * expression. SetBlack and the priority methods tint and reorder every layer together. The fade
 * methods drive the body, active parts and active facials with one linear curve, and the stop
 * methods force a final color. Awake must run first, since most methods read the arrays it fills.
 */
using System;
using HelperExtensions;
using UnityEngine;

public class DialogueNpcObject : MonoBehaviour
{
	/// <summary>
	/// Zero-based index of the shown expression; it is -1 until SetFacial is called.
	/// </summary>
	private int m_facialIndex;

	private UISprite m_npcBody;

	/// <summary>
	/// Slot j holds the body's child named j+1. Each facial may have its own child sprites, which
	/// are shown, tinted and faded along with it.
	/// </summary>
	private UISprite[] m_facialObjects;

	/// <summary>
	/// Holds the children of the body's Parts node. It stays null when that node is missing or has
	/// no children, which is why every loop tests it first.
	/// </summary>
	private UISprite[] m_partObjects;

	/// <summary>
	/// Anchors in a fixed order: bulb, sweat, damage, realize, smog, love. They are read through
	/// GetEffectPosition with a 1-based type.
	/// </summary>
	private Transform[] m_effectPositions;

	public UISprite NpcIllust
	{
		get
		{
			return this.m_npcBody;
		}
	}

	public UISprite CurrentFacialObject
	{
		get
		{
			// Returns the sprite chosen by the most recent SetFacial call by reading slot
			// m_facialIndex directly.
			return this.m_facialObjects[this.m_facialIndex];
		}
	}

	public void Awake()
	{
		this.m_facialIndex = -1;
		// Both arrays are sized before any lookup, so they exist even when a later lookup fails.
		this.m_facialObjects = new UISprite[5];
		this.m_effectPositions = new Transform[6];
		Transform transform = base.transform.FindChild("Texture_body");
		if (transform == null)
		{
			Debug.LogError("Texture_body를 찾을 수 없습니다.");
			return;
		}
		this.m_npcBody = transform.GetComponent<UISprite>();
		Transform transform2 = transform.FindChild("Parts");
		if (transform2 != null)
		{
			int childCount = transform2.childCount;
			if (childCount > 0)
			{
				this.m_partObjects = new UISprite[transform2.childCount];
				for (int i = 0; i < childCount; i++)
				{
					this.m_partObjects[i] = transform2.GetChild(i).GetComponent<UISprite>();
				}
			}
		}
		// The lookups run in a fixed order and stop at the first missing child after logging it.
		// That slot and every later one stay unfilled, including all five facials.
		Transform transform3 = base.transform.FindChild("effect_bulb");
		if (transform3 == null)
		{
			Debug.LogError("effect_bulb를 찾을 수 없습니다 : effect_bulb");
			return;
		}
		this.m_effectPositions[0] = transform3;
		transform3 = base.transform.FindChild("effect_sweat");
		if (transform3 == null)
		{
			Debug.LogError("effect_sweat를 찾을 수 없습니다 : effect_sweat");
			return;
		}
		this.m_effectPositions[1] = transform3;
		transform3 = base.transform.FindChild("effect_damage");
		if (transform3 == null)
		{
			Debug.LogError("effect_damage를 찾을 수 없습니다 : effect_damage");
			return;
		}
		this.m_effectPositions[2] = transform3;
		transform3 = base.transform.FindChild("effect_realize");
		if (transform3 == null)
		{
			Debug.LogError("effect_realize를 찾을 수 없습니다 : effect_realize");
			return;
		}
		this.m_effectPositions[3] = transform3;
		transform3 = base.transform.FindChild("effect_smog");
		if (transform3 == null)
		{
			Debug.LogError("effect_smog를 찾을 수 없습니다 : effect_smog");
			return;
		}
		this.m_effectPositions[4] = transform3;
		transform3 = base.transform.FindChild("effect_love");
		if (transform3 == null)
		{
			Debug.LogError("effect_love를 찾을 수 없습니다 : effect_love");
			return;
		}
		this.m_effectPositions[5] = transform3;
		// Facial children are named 1 to 5. Each starts hidden, so no expression shows until
		// SetFacial picks one.
		for (int j = 0; j < 5; j++)
		{
			Transform transform4 = transform.FindChild((j + 1).ToString());
			if (transform4 == null)
			{
				Debug.LogError("얼굴을 찾을 수 없습니다 : index : " + j);
				return;
			}
			this.m_facialObjects[j] = transform4.GetComponent<UISprite>();
			this.m_facialObjects[j].gameObject.SetActive(false);
		}
	}

	public void SetParent(Transform parent)
	{
		// Resetting the local transform after reparenting places the portrait at the parent's
		// origin, at unit scale and with no rotation, whatever it had before.
		base.transform.parent = parent;
		base.transform.localPosition = Vector3.zero;
		base.transform.localScale = Vector3.one;
		base.transform.localRotation = Quaternion.identity;
	}

	public void SetFacial(int facialType)
	{
		// facialType is 1-based. For example, 3 gives index 2 and shows only the child named 3,
		// while 0 hides every expression. Each facial's child sprites follow its visibility.
		this.m_facialIndex = facialType - 1;
		int num = this.m_facialObjects.Length;
		for (int i = 0; i < num; i++)
		{
			this.m_facialObjects[i].gameObject.SetActive(i + 1 == facialType);
			for (int j = 0; j < this.m_facialObjects[i].transform.childCount; j++)
			{
				UISprite component = this.m_facialObjects[i].transform.GetChild(j).GetComponent<UISprite>();
				component.gameObject.SetActive(i + 1 == facialType);
			}
		}
	}

	public void SetBlack(bool isBlack)
	{
		// true turns every layer into a black silhouette. false sets plain white, which also drops
		// any dimming applied by DecreasePriority.
		Color color = (!isBlack) ? Color.white : Color.black;
		this.m_npcBody.color = color;
		if (this.m_partObjects != null)
		{
			int num = this.m_partObjects.Length;
			for (int i = 0; i < num; i++)
			{
				this.m_partObjects[i].color = color;
			}
		}
		int num2 = this.m_facialObjects.Length;
		for (int j = 0; j < num2; j++)
		{
			this.m_facialObjects[j].color = color;
			for (int k = 0; k < this.m_facialObjects[j].transform.childCount; k++)
			{
				UISprite component = this.m_facialObjects[j].transform.GetChild(k).GetComponent<UISprite>();
				component.color = color;
			}
		}
	}

	public void IncreasePriority()
	{
		// Black layers keep their silhouette and all others go full white. The body and parts move
		// to depth 5, and the facials and their children to 6. The face therefore draws over the
		// body, and the whole portrait draws over one lowered to depths 3 and 4.
		if (this.m_npcBody.color != Color.black)
		{
			this.m_npcBody.color = Color.white;
		}
		this.m_npcBody.depth = 5;
		if (this.m_partObjects != null)
		{
			int num = this.m_partObjects.Length;
			for (int i = 0; i < num; i++)
			{
				if (this.m_partObjects[i].color != Color.black)
				{
					this.m_partObjects[i].color = Color.white;
				}
				this.m_partObjects[i].depth = 5;
			}
		}
		int num2 = this.m_facialObjects.Length;
		for (int j = 0; j < num2; j++)
		{
			if (this.m_facialObjects[j].color != Color.black)
			{
				this.m_facialObjects[j].color = Color.white;
			}
			this.m_facialObjects[j].depth = 6;
			for (int k = 0; k < this.m_facialObjects[j].transform.childCount; k++)
			{
				UISprite component = this.m_facialObjects[j].transform.GetChild(k).GetComponent<UISprite>();
				if (component.color != Color.black)
				{
					component.color = Color.white;
				}
				component.depth = 6;
			}
		}
	}

	public void DecreasePriority()
	{
		// Works like IncreasePriority in reverse: non-black layers dim to 40% gray, and depths
		// drop to 3 for the body and parts and 4 for the face, which keeps the face one step above
		// the body.
		if (this.m_npcBody.color != Color.black)
		{
			this.m_npcBody.color = new Color(0.4f, 0.4f, 0.4f);
		}
		this.m_npcBody.depth = 3;
		if (this.m_partObjects != null)
		{
			int num = this.m_partObjects.Length;
			for (int i = 0; i < num; i++)
			{
				if (this.m_partObjects[i].color != Color.black)
				{
					this.m_partObjects[i].color = new Color(0.4f, 0.4f, 0.4f);
				}
				this.m_partObjects[i].depth = 3;
			}
		}
		int num2 = this.m_facialObjects.Length;
		for (int j = 0; j < num2; j++)
		{
			if (this.m_facialObjects[j].color != Color.black)
			{
				this.m_facialObjects[j].color = new Color(0.4f, 0.4f, 0.4f);
			}
			this.m_facialObjects[j].depth = 4;
			for (int k = 0; k < this.m_facialObjects[j].transform.childCount; k++)
			{
				UISprite component = this.m_facialObjects[j].transform.GetChild(k).GetComponent<UISprite>();
				if (component.color != Color.black)
				{
					component.color = new Color(0.4f, 0.4f, 0.4f);
				}
				component.depth = 4;
			}
		}
	}

	public void StartFadeOut(float fadeTime, Action onStart = null, Action onComplete = null)
	{
		// Only layers active in the hierarchy fade, so hidden expressions keep their state. Facial
		// child sprites get no callbacks, which leaves onStart and onComplete to the body, the
		// parts and the facials.
		AnimationCurve aniCurve = new AnimationCurve(new Keyframe[]
		{
			new Keyframe(0f, 0f),
			new Keyframe(1f, 1f)
		});
		this.m_npcBody.StartFadeOut(fadeTime, aniCurve, onStart, onComplete);
		if (this.m_partObjects != null)
		{
			int num = this.m_partObjects.Length;
			for (int i = 0; i < num; i++)
			{
				if (this.m_partObjects[i].gameObject.activeInHierarchy)
				{
					this.m_partObjects[i].StartFadeOut(fadeTime, aniCurve, onStart, onComplete);
				}
			}
		}
		int num2 = this.m_facialObjects.Length;
		for (int j = 0; j < num2; j++)
		{
			if (this.m_facialObjects[j].gameObject.activeInHierarchy)
			{
				this.m_facialObjects[j].StartFadeOut(fadeTime, aniCurve, onStart, onComplete);
				for (int k = 0; k < this.m_facialObjects[j].transform.childCount; k++)
				{
					UISprite component = this.m_facialObjects[j].transform.GetChild(k).GetComponent<UISprite>();
					component.StartFadeOut(fadeTime, aniCurve, null, null);
				}
			}
		}
	}

	public void StopFadeOut(Action onStop = null)
	{
		this.m_npcBody.StopFadeOut(onStop);
		// After stopping, each touched layer is set to transparent white, which replaces any black
		// or dimmed tint. Inactive parts and facials are left as they are.
		this.m_npcBody.color = new Color(1f, 1f, 1f, 0f);
		if (this.m_partObjects != null)
		{
			int num = this.m_partObjects.Length;
			for (int i = 0; i < num; i++)
			{
				if (this.m_partObjects[i].gameObject.activeInHierarchy)
				{
					this.m_partObjects[i].StopFadeOut(onStop);
					this.m_partObjects[i].color = new Color(1f, 1f, 1f, 0f);
				}
			}
		}
		int num2 = this.m_facialObjects.Length;
		for (int j = 0; j < num2; j++)
		{
			if (this.m_facialObjects[j].gameObject.activeInHierarchy)
			{
				this.m_facialObjects[j].StopFadeOut(onStop);
				this.m_facialObjects[j].color = new Color(1f, 1f, 1f, 0f);
				for (int k = 0; k < this.m_facialObjects[j].transform.childCount; k++)
				{
					UISprite component = this.m_facialObjects[j].transform.GetChild(k).GetComponent<UISprite>();
					component.StopFadeOut(null);
					component.color = new Color(1f, 1f, 1f, 0f);
				}
			}
		}
	}

	public void StartFadeIn(float fadeTime, float startAlpha, Action onStart = null, Action onComplete = null)
	{
		AnimationCurve aniCurve = new AnimationCurve(new Keyframe[]
		{
			new Keyframe(0f, 0f),
			new Keyframe(1f, 1f)
		});
		// startAlpha goes to every layer, so all of them begin from the same opacity. Layer
		// selection and callbacks follow the same rules as StartFadeOut.
		this.m_npcBody.StartFadeIn(fadeTime, aniCurve, startAlpha, onStart, onComplete);
		if (this.m_partObjects != null)
		{
			int num = this.m_partObjects.Length;
			for (int i = 0; i < num; i++)
			{
				if (this.m_partObjects[i].gameObject.activeInHierarchy)
				{
					this.m_partObjects[i].StartFadeIn(fadeTime, aniCurve, startAlpha, onStart, onComplete);
				}
			}
		}
		int num2 = this.m_facialObjects.Length;
		for (int j = 0; j < num2; j++)
		{
			if (this.m_facialObjects[j].gameObject.activeInHierarchy)
			{
				this.m_facialObjects[j].StartFadeIn(fadeTime, aniCurve, startAlpha, onStart, onComplete);
				for (int k = 0; k < this.m_facialObjects[j].transform.childCount; k++)
				{
					UISprite component = this.m_facialObjects[j].transform.GetChild(k).GetComponent<UISprite>();
					component.StartFadeIn(fadeTime, aniCurve, startAlpha, null, null);
				}
			}
		}
	}

	public void StopFadeIn(Action onStop = null)
	{
		this.m_npcBody.StopFadeIn(onStop);
		// Stopping a fade-in snaps each touched layer to opaque white, which also overrides any
		// black or dimmed tint.
		this.m_npcBody.color = Color.white;
		if (this.m_partObjects != null)
		{
			int num = this.m_partObjects.Length;
			for (int i = 0; i < num; i++)
			{
				if (this.m_partObjects[i].gameObject.activeInHierarchy)
				{
					this.m_partObjects[i].StopFadeIn(onStop);
					this.m_partObjects[i].color = Color.white;
				}
			}
		}
		int num2 = this.m_facialObjects.Length;
		for (int j = 0; j < num2; j++)
		{
			if (this.m_facialObjects[j].gameObject.activeInHierarchy)
			{
				this.m_facialObjects[j].StopFadeIn(onStop);
				this.m_facialObjects[j].color = Color.white;
				for (int k = 0; k < this.m_facialObjects[j].transform.childCount; k++)
				{
					UISprite component = this.m_facialObjects[j].transform.GetChild(k).GetComponent<UISprite>();
					component.StopFadeIn(null);
					component.color = Color.white;
				}
			}
		}
	}

	public Transform GetEffectPosition(int effectType)
	{
		// effectType is 1-based: 1 returns the bulb anchor in slot 0, and 6 returns the love
		// anchor in slot 5.
		return this.m_effectPositions[effectType - 1];
	}
}
