/*
 * Snapshots a Transform's position, rotation and scale into a StoreTransform and later writes them
 * back, in either local or world space.
 */
using UnityEngine;

// 트랜스폼을 저장 할 클래스
public class StoreTransform
{
    public Vector3 position;
    public Quaternion rotation;
    public Vector3 localScale;
}

// 확장함수들 ==================================
public static class TransformExtension
{
    // Transform을 저장하여 반환함 - 로컬스페이스 버전
    public static StoreTransform SaveLocal(this Transform tm)
    {
        // Vector3 and Quaternion are value types, so the snapshot is unaffected by later changes
        // to the transform.
        StoreTransform saveTm = new StoreTransform();
        saveTm.position = tm.localPosition;
        saveTm.rotation = tm.localRotation;
        saveTm.localScale = tm.localScale;
        return saveTm;
    }

    public static StoreTransform SaveWorld(this Transform tm)
    {
        StoreTransform saveTm = new StoreTransform();
        saveTm.position = tm.position;
        saveTm.rotation = tm.rotation;
        // Scale stays the local scale even in the world versions, because Transform offers no
        // settable world scale.
        saveTm.localScale = tm.localScale;
        return saveTm;
    }

    public static void LoadLocal(this Transform tm, StoreTransform storeTm)
    {
        tm.localPosition = storeTm.position;
        tm.localRotation = storeTm.rotation;
        tm.localScale = storeTm.localScale;
    }

    public static void LoadWorld(this Transform tm, StoreTransform storeTm)
    {
        tm.position = storeTm.position;
        tm.rotation = storeTm.rotation;
        // Restoring world values into a transform with a different parent keeps the world position
        // and rotation but not its world size.
        tm.localScale = storeTm.localScale;
    }
}
