/*
 * Destroys every direct child of a GameObject. Object.Destroy acts at frame end, so the count and
 * indices stay valid during the loop.
 */
using UnityEngine;

namespace Galmeza
{
    public class GameObjectUtility {
        public GameObjectUtility() {
        }
        public static void  RemoveAllChild(GameObject gameObject) {
            for (int childCount = gameObject.transform.childCount, i = 0; i < childCount; i++) {
                Transform child = gameObject.transform.GetChild(i);
                Object.Destroy(child.gameObject);
            }
        }
    }
}
