/*
 * Lets a caller ask an object whether it uses a given tk2dSpriteCollectionData and call ForceBuild
 * on it.
 */
using UnityEngine;

namespace tk2dRuntime
{
    public interface ISpriteCollectionForceBuild
    {
        bool UsesSpriteCollection( tk2dSpriteCollectionData spriteCollection );
        void ForceBuild();
    }
}
