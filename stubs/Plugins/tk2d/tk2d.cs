// Stand-in for 2D Toolkit (Unikron): sprites, sprite collections, text meshes, the sprite animator and the UI progress bar.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteCollectionData : MonoBehaviour
{
	public List<string> spriteNames = new List<string>();

	public int GetSpriteIdByName(string name)
	{
		return spriteNames.IndexOf(name);
	}
}

public abstract class tk2dBaseSprite : MonoBehaviour
{
	[System.NonSerialized] public tk2dSpriteCollectionData Collection;
	[SerializeField] protected Color _color = Color.white;
	[SerializeField] protected Vector3 _scale = Vector3.one;
	[SerializeField] protected string _spriteName;
	[SerializeField] protected int _spriteId = -1;

	public Color color
	{
		get { return _color; }
		set { _color = value; }
	}

	public Vector3 scale
	{
		get { return _scale; }
		set { _scale = value; }
	}

	// Looks the sprite up in the collection; false (sprite unchanged) when the collection lacks it.
	public bool SetSprite(string spriteName)
	{
		int id = Collection != null ? Collection.GetSpriteIdByName(spriteName) : -1;
		if (id < 0) return false;
		_spriteName = spriteName;
		Build();
		return true;
	}

	// Rebuilds from the current sprite name against the collection (which may have changed).
	public virtual void Build()
	{
		_spriteId = Collection != null && _spriteName != null ? Collection.GetSpriteIdByName(_spriteName) : -1;
	}
}

public class tk2dSprite : tk2dBaseSprite
{
}

public class tk2dSlicedSprite : tk2dBaseSprite
{
	public Vector2 dimensions = new Vector2(50f, 50f);
}

public class tk2dClippedSprite : tk2dBaseSprite
{
}

// text, color and scale change the mesh on Commit; text longer than maxChars is cut.
public class tk2dTextMesh : MonoBehaviour
{
	public int maxChars = 16;
	[SerializeField] string _text = "";
	[SerializeField] Color _color = Color.white;
	[SerializeField] Vector3 _scale = Vector3.one;
	string mCommittedText = "";

	public string text
	{
		get { return _text; }
		set { _text = value ?? ""; }
	}

	public Color color
	{
		get { return _color; }
		set { _color = value; }
	}

	public Vector3 scale
	{
		get { return _scale; }
		set { _scale = value; }
	}

	public string committedText { get { return mCommittedText; } }

	public void Commit()
	{
		mCommittedText = _text.Length > maxChars ? _text.Substring(0, maxChars) : _text;
	}
}

// Plays the frames (sprite names) on the sprite of this object at fps; a non-looping clip stops on its last frame.
public class tk2dSpriteAnimator : MonoBehaviour
{
	public string[] frames = new string[0];
	public float fps = 30f;
	public bool loop = true;

	tk2dBaseSprite mSprite;
	float mClipTime;
	int mFrame = -1;
	bool mPlaying;
	bool mPaused;

	bool Playing { get { return mPlaying && !mPaused; } }

	public void Play()
	{
		if (!mPlaying) mClipTime = 0f;
		mPlaying = true;
		mPaused = false;
		SetFrame(0);
	}

	public void Pause() { mPaused = true; }
	public void Resume() { mPaused = false; }

	public void StopAndResetFrame()
	{
		mPlaying = false;
		mPaused = false;
		mClipTime = 0f;
		mFrame = -1;
		SetFrame(0);
	}

	public virtual void LateUpdate()
	{
		UpdateAnimation(Time.deltaTime);
	}

	public void UpdateAnimation(float deltaTime)
	{
		if (!Playing || frames.Length == 0) return;
		mClipTime += deltaTime * fps;
		int frame = (int)mClipTime;
		if (loop) frame %= frames.Length;
		else if (frame >= frames.Length)
		{
			frame = frames.Length - 1;
			mPlaying = false;
		}
		SetFrame(frame);
	}

	void SetFrame(int frame)
	{
		if (frame == mFrame || frame >= frames.Length) return;
		mFrame = frame;
		if (mSprite == null) mSprite = GetComponent<tk2dBaseSprite>();
		if (mSprite != null) mSprite.SetSprite(frames[frame]);
	}
}

// The bar sprite is sized to Value times its full width.
public class tk2dUIProgressBar : MonoBehaviour
{
	public tk2dSlicedSprite slicedSpriteBar;
	float mPercent = 1f;
	float mFullWidth = -1f;

	public float Value
	{
		get { return mPercent; }
		set
		{
			mPercent = Mathf.Clamp(value, 0f, 1f);
			if (slicedSpriteBar == null) return;
			if (mFullWidth < 0f) mFullWidth = slicedSpriteBar.dimensions.x;
			slicedSpriteBar.dimensions = new Vector2(mFullWidth * mPercent, slicedSpriteBar.dimensions.y);
			slicedSpriteBar.Build();
		}
	}
}
