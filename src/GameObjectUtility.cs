using UnityEngine;

namespace Galmeza
{
    public class GameObjectUtility {
        public GameObjectUtility() {
        }
        public static void  RemoveAllChild(GameObject gameObject) {
            // Destroy is deferred until the end of the frame, so the child count and indices stay
            // stable while the loop runs.
            for (int i = gameObject.transform.childCount, j = 0; j < i; j++) {
                Transform child = gameObject.transform.GetChild(j);
                Object.Destroy(child.gameObject);
            }
        }
    }
}
