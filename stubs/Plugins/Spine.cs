// Stand-in for spine-csharp / spine-unity (Esoteric Software): placeholder until the plug-in stand-ins are written.
namespace Spine
{
	public class Skeleton
	{
	}
}

public delegate void UpdateBonesDelegate(SkeletonAnimation skeletonAnimation);

public class SkeletonAnimation
{
}
