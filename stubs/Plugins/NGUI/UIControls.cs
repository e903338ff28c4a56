// Stand-in for NGUI (Tasharen Entertainment): buttons, toggles, bars, inputs, event routing and animation triggers.
using System.Collections.Generic;
using AnimationOrTween;
using UnityEngine;

public class UIWidgetContainer : MonoBehaviour
{
}

// Tints the widget on its own object by state; colours are applied at once (no colour tween).
public class UIButtonColor : UIWidgetContainer
{
	public enum State { Normal, Hover, Pressed, Disabled }

	public Color hover = new Color(0.9f, 0.9f, 0.9f, 1f);
	public Color pressed = new Color(0.7f, 0.7f, 0.7f, 1f);
	public Color disabledColor = Color.grey;

	protected State mState = State.Normal;
	protected UIWidget mWidget;
	Color mDefaultColor = Color.white;
	bool mInitDone;

	protected virtual void OnInit()
	{
		mWidget = GetComponent<UIWidget>();
		if (mWidget != null) mDefaultColor = mWidget.color;
	}

	void Init()
	{
		if (mInitDone) return;
		mInitDone = true;
		OnInit();
	}

	public Color defaultColor
	{
		get { Init(); return mDefaultColor; }
		set { Init(); mDefaultColor = value; UpdateColor(true); }
	}

	public State state
	{
		get { return mState; }
		set { SetState(value, false); }
	}

	public virtual void SetState(State state, bool instant)
	{
		Init();
		mState = state;
		UpdateColor(instant);
	}

	public void UpdateColor(bool instant)
	{
		Init();
		if (mWidget == null) return;
		switch (mState)
		{
			case State.Hover: mWidget.color = hover; break;
			case State.Pressed: mWidget.color = pressed; break;
			case State.Disabled: mWidget.color = disabledColor; break;
			default: mWidget.color = mDefaultColor; break;
		}
	}
}

public class UIButton : UIButtonColor
{
	public List<EventDelegate> onClick = new List<EventDelegate>();
	public List<EventDelegate> onPressed = new List<EventDelegate>();
	public List<EventDelegate> onUnpressed = new List<EventDelegate>();
	public string hoverSprite;
	public string pressedSprite;
	public string disabledSprite;
	[SerializeField] string mNormalSprite;
	bool mIsEnabled = true;

	protected override void OnInit()
	{
		base.OnInit();
		UISprite sprite = mWidget as UISprite;
		if (mNormalSprite == null && sprite != null) mNormalSprite = sprite.spriteName;
	}

	public string normalSprite
	{
		get { return mNormalSprite; }
		set { mNormalSprite = value; if (mState == State.Normal) SetSprite(value); }
	}

	// Off also turns off the collider, so the button takes no touches.
	public bool isEnabled
	{
		get { return enabled && mIsEnabled; }
		set
		{
			mIsEnabled = value;
			Collider col = collider;
			if (col != null) col.enabled = value;
			SetState(value ? State.Normal : State.Disabled, false);
		}
	}

	public override void SetState(State state, bool instant)
	{
		base.SetState(state, instant);
		string sp = state == State.Hover ? hoverSprite : state == State.Pressed ? pressedSprite : state == State.Disabled ? disabledSprite : null;
		SetSprite(string.IsNullOrEmpty(sp) ? mNormalSprite : sp);
	}

	void SetSprite(string sp)
	{
		UISprite sprite = mWidget as UISprite;
		if (sprite != null && !string.IsNullOrEmpty(sp)) sprite.spriteName = sp;
	}

	public void OnClick()
	{
		if (isEnabled) EventDelegate.Execute(onClick);
	}

	public void OnPress(bool isPressed)
	{
		if (!isEnabled) return;
		SetState(isPressed ? State.Pressed : State.Normal, false);
		EventDelegate.Execute(isPressed ? onPressed : onUnpressed);
	}
}

public class UIToggle : UIWidgetContainer
{
	public int group;
	public bool optionCanBeNone;
	[SerializeField] bool mIsActive;

	// In a group one toggle stays on unless optionCanBeNone; turning one on turns the others off.
	public bool value
	{
		get { return mIsActive; }
		set
		{
			if (mIsActive == value) return;
			if (!value && group != 0 && !optionCanBeNone) return;
			mIsActive = value;
			if (value && group != 0)
				foreach (UIToggle t in FindObjectsOfType(typeof(UIToggle)))
					if (t != this && t.group == group) t.mIsActive = false;
		}
	}

	public void OnClick()
	{
		if (enabled) value = !value;
	}
}

public class UIProgressBar : UIWidgetContainer
{
	[SerializeField] protected UIWidget mFG;
	[SerializeField] protected float mValue = 1f;

	public UIWidget foregroundWidget
	{
		get { return mFG; }
		set { mFG = value; }
	}

	// The foreground sprite is filled to the value.
	public float value
	{
		get { return mValue; }
		set
		{
			mValue = Mathf.Clamp(value, 0f, 1f);
			UIBasicSprite sprite = mFG as UIBasicSprite;
			if (sprite != null) sprite.fillAmount = mValue;
		}
	}
}

public class UISlider : UIProgressBar
{
}

public class UIPopupList : UIWidgetContainer
{
	public List<string> items = new List<string>();
	public List<object> itemData = new List<object>();
	[SerializeField] string mSelectedItem;

	public string value
	{
		get { return mSelectedItem; }
		set { mSelectedItem = value; }
	}

	public object data
	{
		get
		{
			int i = items.IndexOf(mSelectedItem);
			return i >= 0 && i < itemData.Count ? itemData[i] : null;
		}
	}

	public void AddItem(string text, object data)
	{
		items.Add(text);
		itemData.Add(data);
	}

	public void Clear()
	{
		items.Clear();
		itemData.Clear();
	}
}

public class UIInput : MonoBehaviour
{
	static UIInput selection;

	public UILabel label;
	public int characterLimit;
	[SerializeField] string mValue = "";
	string mDefaultText = "";

	public string value
	{
		get { return mValue; }
		set
		{
			string v = value ?? "";
			if (characterLimit > 0 && v.Length > characterLimit) v = v.Substring(0, characterLimit);
			mValue = v;
			UpdateLabel();
		}
	}

	public string defaultText
	{
		get { return mDefaultText; }
		set { mDefaultText = value ?? ""; UpdateLabel(); }
	}

	public bool isSelected
	{
		get { return selection == this; }
		set
		{
			if (value) selection = this;
			else if (selection == this) selection = null;
			UpdateLabel();
		}
	}

	// The label shows the value, or the default text while the input is empty and not selected.
	public void UpdateLabel()
	{
		if (label == null) label = GetComponentInChildren<UILabel>();
		if (label == null) return;
		label.text = mValue.Length == 0 && !isSelected ? mDefaultText : mValue;
		label.ProcessText();
	}
}

public class UIEventListener : MonoBehaviour
{
	public delegate void BoolDelegate(GameObject go, bool state);
	public delegate void VectorDelegate(GameObject go, Vector2 delta);

	public BoolDelegate onPress;
	public VectorDelegate onDrag;

	public void OnPress(bool isPressed)
	{
		if (onPress != null) onPress(gameObject, isPressed);
	}

	public void OnDrag(Vector2 delta)
	{
		if (onDrag != null) onDrag(gameObject, delta);
	}

	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (listener == null) listener = go.AddComponent<UIEventListener>();
		return listener;
	}
}

public class UICamera : MonoBehaviour
{
	public static GameObject hoveredObject;

	// Moves the pointer onto go, sending OnHover(false) to the old object and OnHover(true) to the new one.
	public static void Hover(GameObject go)
	{
		if (hoveredObject == go) return;
		if (hoveredObject != null) hoveredObject.SendMessage("OnHover", false, SendMessageOptions.DontRequireReceiver);
		hoveredObject = go;
		if (go != null) go.SendMessage("OnHover", true, SendMessageOptions.DontRequireReceiver);
	}

	public static bool IsHighlighted(GameObject go)
	{
		return go != null && hoveredObject == go;
	}
}

public class UIRoot : MonoBehaviour
{
	static readonly List<UIRoot> list = new List<UIRoot>();

	void OnEnable() { list.Add(this); }
	void OnDisable() { list.Remove(this); }

	// Sends the message to every active object under every enabled root.
	public static void Broadcast(string funcName)
	{
		foreach (UIRoot root in list.ToArray())
			if (root != null)
				foreach (Transform t in root.GetComponentsInChildren<Transform>())
					t.SendMessage(funcName, SendMessageOptions.DontRequireReceiver);
	}
}

// Only found by type (GameSound lists them); the clip it plays on click is not used by the game.
public class UIPlaySound : MonoBehaviour
{
}

public class UIPlayAnimation : MonoBehaviour
{
	public Animation target;

	public void Play(bool forward)
	{
		Animation anim = target != null ? target : GetComponentInChildren<Animation>();
		if (anim != null) ActiveAnimation.Play(anim, forward ? Direction.Forward : Direction.Reverse);
	}
}

// Plays an Animation forward or backward and runs onFinished when it stops.
public class ActiveAnimation : MonoBehaviour
{
	public List<EventDelegate> onFinished = new List<EventDelegate>();
	Animation mAnim;
	Direction mLastDirection = Direction.Reverse;
	bool mRunning;

	public static ActiveAnimation Play(Animation anim, Direction playDirection)
	{
		if (anim == null) return null;
		ActiveAnimation aa = anim.GetComponent<ActiveAnimation>();
		if (aa == null) aa = anim.gameObject.AddComponent<ActiveAnimation>();
		aa.mAnim = anim;
		if (playDirection == Direction.Toggle)
			playDirection = aa.mLastDirection == Direction.Forward ? Direction.Reverse : Direction.Forward;
		aa.mLastDirection = playDirection;
		bool forward = playDirection == Direction.Forward;
		bool wasPlaying = anim.isPlaying;
		anim.Play();
		foreach (AnimationState state in anim)
		{
			if (!wasPlaying) state.normalizedTime = forward ? 0f : 1f;
			state.speed = forward ? 1f : -1f;
		}
		aa.mRunning = true;
		aa.enabled = true;
		return aa;
	}

	void Update()
	{
		if (mRunning && (mAnim == null || !mAnim.isPlaying))
		{
			mRunning = false;
			EventDelegate.Execute(onFinished);
		}
	}
}
