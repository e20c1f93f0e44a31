/*
 * Hands out one shared flash light object, made from the serialized prefab on first request and
 * reused afterwards. Each request swaps its Image sprite to the blue, red or gold sprite asked
 * for.
 */
using UnityEngine;
using UnityEngine.UI;
using uTools;

namespace Galmeza
{
    public class ButtonFlashLightManager : SingletonMonoBehaviour<ButtonFlashLightManager>
    {
        public enum flashType
        {
            BLUE,
            RED,
            GOLD
        }

        /// <summary>
        /// Static, so every caller gets the same instance, and a later request changes the sprite
        /// seen by earlier callers.
        /// </summary>
        private static GameObject clone=null;

        [SerializeField]
        GameObject flashLight;

        [SerializeField]
        Sprite blueSprite;
        [SerializeField]
        Sprite redSprite;
        [SerializeField]
        Sprite goldSprite;

        public static GameObject GetFlashLight(flashType type=flashType.BLUE)
        {
            if (clone == null)
            {
                // Instantiated at the origin with no parent.
                clone = Instantiate(Instance.flashLight, Vector3.zero, Quaternion.identity);
             }
            var img = clone.GetComponent<Image>();
            switch (type)
            {
                case flashType.BLUE:
                    img.sprite = Instance.blueSprite;
                    break;
                case flashType.RED:
                    img.sprite = Instance.redSprite;
                    break;
                case flashType.GOLD:
                    img.sprite = Instance.goldSprite;
                    break;
            }
            return clone;
        }
    }
}
