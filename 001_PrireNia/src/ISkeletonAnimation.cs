/*
 * Contract for a Spine skeleton animator: three bone-update events, a LateUpdate method and the
 * Skeleton getter.
 */
using UnityEngine;

public interface ISkeletonAnimation
{
	event UpdateBonesDelegate UpdateLocal;

	event UpdateBonesDelegate UpdateWorld;

	event UpdateBonesDelegate UpdateComplete;

	void LateUpdate();

	Spine.Skeleton Skeleton { get; }

}
