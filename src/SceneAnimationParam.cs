/*
 * Serializable Unity asset that describes one scene animation: a male and a female clip, flags,
 * further assets of the same type, an effect prefab, and per-unit and per-weapon entries that each
 * pair an enum kind with an id and a prefab. Its one method picks which clip serves as the base.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Galmeza
{
    public class SceneAnimationParam : ScriptableObject
    {
        public enum UnitPrefabType
        {
            None,
            Main,
            Target,
            Fixed,
        }

        [System.Serializable]
        public struct UnitParam
        {
            public UnitPrefabType type;
            public int id;
            public UnitModelAccessor prefab;
            public bool isFixMaleMotion;
            public bool isFixUnitFemale;
        }

        public enum WeaponPrefabType
        {
            None,
            Fixed,
            Select,
        }

        [System.Serializable]
        public struct WeaponParam
        {
            public WeaponPrefabType type;
            public int unitId;
            public WeaponModelAccessor prefab;
        }

        public AnimationClip maleAnimation;
        public AnimationClip femaleAnimation;
        public bool isRobotAnimation;
        public bool isMultiSceneAnimation;
        public List<SceneAnimationParam> multiSceneAnimations = new List<SceneAnimationParam>();
        public SceneEffect sceneEffectPrefab;

        public List<UnitParam> unitParams = new List<UnitParam>();
        public List<WeaponParam> weaponParams = new List<WeaponParam>();

        public AnimationClip GetBaseAnimation()
        {
            // The male clip wins whenever it is assigned. With neither clip set, the result is
            // null. Unity's overloaded comparison also treats a destroyed clip as null here.
            return (maleAnimation != null) ? maleAnimation : femaleAnimation;
        }
    }
}
