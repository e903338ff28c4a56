// Stand-in for NGUI (Tasharen Entertainment): sprite frame animation and the typewriter text effect.
using System.Collections.Generic;
using UnityEngine;

// Steps the sprite on this object through the atlas sprites named namePrefix*, in name order.
public class UISpriteAnimation : MonoBehaviour
{
	public int framesPerSecond = 30;
	public string namePrefix = "";
	public bool loop = true;

	UISprite mSprite;
	List<string> mNames;
	int mIndex;
	float mDelta;
	bool mActive = true;

	public bool isPlaying { get { return mActive; } }

	List<string> Frames()
	{
		if (mNames == null)
		{
			mNames = new List<string>();
			mSprite = GetComponent<UISprite>();
			if (mSprite != null && mSprite.atlas != null)
				foreach (string name in mSprite.atlas.spriteNames)
					if (name.StartsWith(namePrefix)) mNames.Add(name);
			mNames.Sort(string.CompareOrdinal);
		}
		return mNames;
	}

	void Update()
	{
		if (!mActive) return;
		List<string> names = Frames();
		if (names.Count == 0 || framesPerSecond <= 0)
		{
			mActive = false;
			return;
		}
		float rate = 1f / framesPerSecond;
		mDelta += RealTime.deltaTime;
		while (mDelta >= rate)
		{
			mDelta -= rate;
			if (++mIndex < names.Count) continue;
			if (!loop)
			{
				mIndex = names.Count - 1;
				mActive = false;
				break;
			}
			mIndex = 0;
		}
		mSprite.spriteName = names[mIndex];
	}

	public void Play() { mActive = true; }
	public void Pause() { mActive = false; }

	public void ResetToBeginning()
	{
		mActive = true;
		mIndex = 0;
		mDelta = 0f;
		List<string> names = Frames();
		if (names.Count > 0) mSprite.spriteName = names[0];
	}
}

// Reveals the text of the label on this object charsPerSecond characters at a time.
public class TypewriterEffect : MonoBehaviour
{
	public int charsPerSecond = 20;

	UILabel mLabel;
	string mFullText = "";
	string mShown = "";
	int mCount;
	float mDelta;
	bool mActive;
	bool mStarted;

	public bool isActive { get { return mActive; } }

	void Restart()
	{
		mStarted = true;
		if (mLabel == null) mLabel = GetComponent<UILabel>();
		mActive = mLabel != null;
		if (!mActive) return;
		mFullText = mLabel.text;
		mCount = 0;
		mDelta = 0f;
		Show();
	}

	void Show()
	{
		mShown = mFullText.Substring(0, mCount);
		mLabel.text = mShown;
		if (mCount >= mFullText.Length) mActive = false;
	}

	void Update()
	{
		if (!mStarted) Restart();
		if (!mActive) return;
		// Text set from outside while typing starts over with the new text.
		if (mLabel.text != mShown) Restart();
		mDelta += RealTime.deltaTime * charsPerSecond;
		int add = (int)mDelta;
		mDelta -= add;
		mCount = Mathf.Min(mCount + add, mFullText.Length);
		Show();
	}

	public void Finish()
	{
		if (!mActive) return;
		mCount = mFullText.Length;
		Show();
	}

	public void ResetToBeginning()
	{
		Finish();
		Restart();
	}
}
