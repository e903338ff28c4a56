// Stand-in for spine-csharp / spine-unity (Esoteric Software): skeletons, bones and an AnimationState that plays named animations on tracks, advancing on the frame clock.
// A SkeletonRenderer builds its skeleton from a Spine JSON export in skeletonJSON (bones, animations, events); without one the skeleton is blank:
// only a root bone, and an animation it is asked to play is added with DefaultDuration and no events, as missing art loads blank.
using System;
using System.Collections.Generic;
using UnityEngine;

public delegate void UpdateBonesDelegate(SkeletonRenderer skeletonRenderer);

namespace Spine
{
	public class BoneData
	{
		public string Name { get; private set; }
		public BoneData Parent { get; private set; }
		public float X, Y;

		public BoneData(string name, BoneData parent)
		{
			Name = name;
			Parent = parent;
		}
	}

	public class Bone
	{
		public BoneData Data { get; private set; }
		public Bone Parent { get; private set; }
		public float X, Y;
		public float WorldX { get; private set; }
		public float WorldY { get; private set; }

		public Bone(BoneData data, Bone parent)
		{
			Data = data;
			Parent = parent;
			SetToSetupPose();
		}

		public void SetToSetupPose()
		{
			X = Data.X;
			Y = Data.Y;
		}

		public void UpdateWorldTransform()
		{
			// World positions are only the parent's world position plus the local offset.
			// spine-csharp also applies each bone's rotation and scale and the parent's full world
			// transform.
			WorldX = (Parent != null ? Parent.WorldX : 0f) + X;
			WorldY = (Parent != null ? Parent.WorldY : 0f) + Y;
		}
	}

	public class Event
	{
		public string Name { get; private set; }
		public float Time { get; private set; }

		public Event(string name, float time)
		{
			Name = name;
			Time = time;
		}

		public override string ToString()
		{
			return Name;
		}
	}

	public class Animation
	{
		public string Name { get; private set; }
		public float Duration { get; private set; }
		internal readonly List<Event> events;

		public Animation(string name, float duration, List<Event> events)
		{
			Name = name;
			Duration = duration;
			this.events = events ?? new List<Event>();
			this.events.Sort((a, b) => a.Time.CompareTo(b.Time));
		}
	}

	public class SkeletonData
	{
		public const float DefaultDuration = 1f;

		public readonly List<BoneData> Bones = new List<BoneData>();
		public readonly List<Animation> Animations = new List<Animation>();
		public bool IsBlank { get; private set; }

		public static SkeletonData Blank()
		{
			SkeletonData data = new SkeletonData();
			data.Bones.Add(new BoneData("root", null));
			data.IsBlank = true;
			return data;
		}

		/// <summary>
		/// Only bone names, parents and offsets, animation lengths and events are read. Slots,
		/// skins, attachments and the timeline values that spine-csharp's SkeletonJson parses are
		/// skipped.
		/// </summary>
		public static SkeletonData FromJson(string json)
		{
			Dictionary<string, object> root = MiniJSON.Json.Deserialize(json) as Dictionary<string, object>;
			if (root == null)
				throw new FormatException("Spine: skeleton JSON is not an object");
			SkeletonData data = new SkeletonData();
			if (root.TryGetValue("bones", out object bones) && bones is List<object> boneList)
			{
				foreach (Dictionary<string, object> b in boneList)
				{
					string parentName = b.TryGetValue("parent", out object p) ? p as string : null;
					BoneData bd = new BoneData((string)b["name"], parentName != null ? data.FindBone(parentName) : null);
					bd.X = Number(b, "x");
					bd.Y = Number(b, "y");
					data.Bones.Add(bd);
				}
			}
			if (data.Bones.Count == 0)
				data.Bones.Add(new BoneData("root", null));
			if (root.TryGetValue("animations", out object anims) && anims is Dictionary<string, object> animDict)
			{
				foreach (KeyValuePair<string, object> kv in animDict)
				{
					List<Event> events = new List<Event>();
					float duration = 0f;
					CollectTimes(kv.Value, ref duration);
					if (kv.Value is Dictionary<string, object> a && a.TryGetValue("events", out object ev) && ev is List<object> evList)
					{
						foreach (Dictionary<string, object> e in evList)
							events.Add(new Event((string)e["name"], Number(e, "time")));
					}
					data.Animations.Add(new Animation(kv.Key, duration, events));
				}
			}
			return data;
		}

		static float Number(Dictionary<string, object> d, string key)
		{
			return d.TryGetValue(key, out object v) && v != null ? Convert.ToSingle(v, System.Globalization.CultureInfo.InvariantCulture) : 0f;
		}

		// An animation lasts until its last keyed time in any timeline.
		static void CollectTimes(object node, ref float max)
		{
			if (node is Dictionary<string, object> d)
			{
				if (d.TryGetValue("time", out object t) && t != null && !(t is string))
					max = Math.Max(max, Convert.ToSingle(t, System.Globalization.CultureInfo.InvariantCulture));
				foreach (object child in d.Values)
					CollectTimes(child, ref max);
			}
			else if (node is List<object> l)
			{
				foreach (object child in l)
					CollectTimes(child, ref max);
			}
		}

		public BoneData FindBone(string name)
		{
			return Bones.Find(b => b.Name == name);
		}

		public Animation FindAnimation(string name)
		{
			return Animations.Find(a => a.Name == name);
		}

		internal Animation AnimationToPlay(string name)
		{
			Animation animation = FindAnimation(name);
			if (animation == null)
			{
				if (!IsBlank)
					throw new ArgumentException("Animation not found: " + name, "animationName");
				animation = new Animation(name, DefaultDuration, null);
				Animations.Add(animation);
			}
			return animation;
		}
	}

	public class Skeleton
	{
		public SkeletonData Data { get; private set; }
		public List<Bone> Bones { get; private set; }
		public float R = 1, G = 1, B = 1, A = 1;

		public Skeleton(SkeletonData data)
		{
			Data = data;
			Bones = new List<Bone>();
			Dictionary<BoneData, Bone> made = new Dictionary<BoneData, Bone>();
			foreach (BoneData bd in data.Bones)
			{
				Bone bone = new Bone(bd, bd.Parent != null ? made[bd.Parent] : null);
				made[bd] = bone;
				Bones.Add(bone);
			}
			UpdateWorldTransform();
		}

		public void UpdateWorldTransform()
		{
			foreach (Bone bone in Bones)
				bone.UpdateWorldTransform();
		}

		public void SetBonesToSetupPose()
		{
			foreach (Bone bone in Bones)
				bone.SetToSetupPose();
			UpdateWorldTransform();
		}

		// Without slots or attachments there is no draw order to restore.
		public void SetDrawOrderToSetupPose()
		{
		}
	}

	public static class SkeletonExtensions
	{
		public static void SetColor(this Skeleton skeleton, Color color)
		{
			skeleton.R = color.r;
			skeleton.G = color.g;
			skeleton.B = color.b;
			skeleton.A = color.a;
		}
	}

	public class AnimationStateData
	{
		public SkeletonData SkeletonData { get; private set; }

		public AnimationStateData(SkeletonData skeletonData)
		{
			SkeletonData = skeletonData;
		}
	}

	public class TrackEntry
	{
		public delegate void StartEndDelegate(AnimationState state, int trackIndex);

		public event StartEndDelegate Start;
		public event StartEndDelegate End;

		public Animation Animation { get; private set; }
		public bool Loop { get; private set; }
		public float Time { get; internal set; }
		public float Delay { get; internal set; }
		internal TrackEntry next;
		internal bool started;

		internal TrackEntry(Animation animation, bool loop)
		{
			Animation = animation;
			Loop = loop;
		}

		internal void OnStart(AnimationState state, int index)
		{
			started = true;
			if (Start != null) Start(state, index);
		}

		internal void OnEnd(AnimationState state, int index)
		{
			if (End != null) End(state, index);
		}
	}

	public class AnimationState
	{
		public delegate void EventDelegate(AnimationState state, int trackIndex, Event e);

		public event EventDelegate Event;

		public AnimationStateData Data { get; private set; }
		public float TimeScale = 1f;
		readonly List<TrackEntry> tracks = new List<TrackEntry>();

		public AnimationState(AnimationStateData data)
		{
			Data = data;
		}

		public TrackEntry GetCurrent(int trackIndex)
		{
			return trackIndex < tracks.Count ? tracks[trackIndex] : null;
		}

		void SetCurrent(int index, TrackEntry entry)
		{
			while (tracks.Count <= index)
				tracks.Add(null);
			TrackEntry old = tracks[index];
			tracks[index] = entry;
			if (old != null)
				old.OnEnd(this, index);
		}

		public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
		{
			TrackEntry entry = new TrackEntry(Data.SkeletonData.AnimationToPlay(animationName), loop);
			SetCurrent(trackIndex, entry);
			return entry;
		}

		// Queued after the last entry of the track: it starts when that one reaches its end plus delay.
		public TrackEntry AddAnimation(int trackIndex, string animationName, bool loop, float delay)
		{
			TrackEntry entry = new TrackEntry(Data.SkeletonData.AnimationToPlay(animationName), loop);
			entry.Delay = delay;
			TrackEntry last = GetCurrent(trackIndex);
			if (last == null)
			{
				SetCurrent(trackIndex, entry);
				return entry;
			}
			while (last.next != null)
				last = last.next;
			last.next = entry;
			return entry;
		}

		public void Update(float delta)
		{
			delta *= TimeScale;
			for (int i = 0; i < tracks.Count; i++)
			{
				TrackEntry current = tracks[i];
				if (current == null)
					continue;
				if (!current.started)
					current.OnStart(this, i);
				if (tracks[i] != current)
					continue;
				float last = current.Time;
				current.Time += delta;
				FireEvents(i, current, last, current.Time);
				TrackEntry next = current.next;
				if (next != null && tracks[i] == current)
				{
					// The delay always counts from the end of the current animation, and the
					// switch is immediate with no mixing. In spine-csharp 2.x a positive delay
					// counts from the start of the previous entry, and only a delay of zero or
					// less is taken relative to its end, less the mix time.
					float startAt = current.Animation.Duration + next.Delay;
					if (current.Time >= startAt)
					{
						next.Time = current.Time - startAt;
						SetCurrent(i, next);
						next.OnStart(this, i);
					}
				}
				// A clip that does not loop and has nothing queued leaves its track once it has played through.
				else if (next == null && !current.Loop && last >= current.Animation.Duration)
				{
					tracks[i] = null;
					current.OnEnd(this, i);
				}
			}
		}

		void FireEvents(int index, TrackEntry entry, float from, float to)
		{
			Animation animation = entry.Animation;
			if (Event == null || animation.events.Count == 0 || to <= from)
				return;
			float duration = animation.Duration;
			if (!entry.Loop || duration <= 0f)
			{
				foreach (Spine.Event e in animation.events)
					if (e.Time >= from && e.Time < to && e.Time <= duration)
						Event(this, index, e);
				return;
			}
			// A looping animation fires each event once per pass.
			for (float pass = (float)Math.Floor(from / duration) * duration; pass < to; pass += duration)
			{
				foreach (Spine.Event e in animation.events)
				{
					float t = pass + e.Time;
					if (t >= from && t < to && tracks[index] == entry)
						Event(this, index, e);
				}
			}
		}
	}
}

public class SkeletonRenderer : MonoBehaviour
{
	public TextAsset skeletonJSON;
	public Spine.Skeleton skeleton;

	public virtual void Reset()
	{
		Spine.SkeletonData data = skeletonJSON != null ? Spine.SkeletonData.FromJson(skeletonJSON.text) : Spine.SkeletonData.Blank();
		skeleton = new Spine.Skeleton(data);
	}

	public virtual void Awake()
	{
		Reset();
	}
}

public class SkeletonAnimation : SkeletonRenderer
{
	public Spine.AnimationState state;

	public override void Reset()
	{
		base.Reset();
		state = new Spine.AnimationState(new Spine.AnimationStateData(skeleton.Data));
	}

	/// <summary>
	/// Advancing the state only moves track times and fires events. Unlike spine-unity, nothing is
	/// applied to the skeleton, so bones stay in the setup pose and no mesh is built.
	/// </summary>
	public virtual void Update()
	{
		if (state != null)
			state.Update(Time.deltaTime);
	}
}
