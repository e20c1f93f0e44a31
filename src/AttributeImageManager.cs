/*
 * Preloads attribute icon textures and serves them as sprites. Init builds one path list, first
 * the attribute images and then the attribute number images, and loads them all in one
 * ResourceManager batch. It then marks each path so it is not unloaded. Both getters rebuild the
 * path with the same helper and wrap the loaded texture in a sprite, so they find a texture only
 * once Init has finished.
 */
using UnityEngine;
using System.Collections;
using Galmeza;
using System.Collections.Generic;
namespace Galmeza
{
    public class AttributeImageManager : SingletonMonoBehaviour<AttributeImageManager>
    {
        public static IEnumerator Init()
        {
            List<string> paths = new List<string>();
            // Ids are 1-based: a count of 3 queues attribute_1 to attribute_3.
            int size = TextManager.GetExternalConstxtText("ATTRIBUTE_NUM", 5);
            for (int i = 0; i < size; i++)
            {
                paths.Add(GetAttributeImagePath(i + 1));
            }
            size = TextManager.GetExternalConstxtText("ATTRIBUTENUM_NUM", 5);
            for (int i = 0; i < size; i++)
            {
                paths.Add(GetAttributeNumImagePath(i + 1));
            }
            yield return ResourceManager.LoadAssets(paths.ToArray(), null);
            size = paths.Count;
            for (int i = 0; i < size; i++)
            {
                ResourceManager.DontUnload(paths[i]);
            }
        }



		private static string GetAttributeImagePath(int attributeId)
        {
            return AssetBundleUtility.GetAssetBundlePath(AssetBundleType.attribute, "attribute_" + attributeId);
        }

        public static Sprite GetAttributeImage(int attributeId)
        {
            // A new Sprite covering the whole texture with a centred pivot is built on every call.
            // Null comes back when the texture is not loaded.
            Texture2D tex = ResourceManager.GetAsset<Texture2D>(GetAttributeImagePath(attributeId));

            if (tex != null)
            {
                return Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
            }

            return null;
        }
        
        private static string GetAttributeNumImagePath(int num)
        {
            // The number follows the prefix with no separator, so 2 gives attribute_num2.
            return AssetBundleUtility.GetAssetBundlePath(AssetBundleType.attribute, "attribute_num" + num);
        }

        public static Sprite GetAttributeNumImage(int num)
        {
            Texture2D tex = ResourceManager.GetAsset<Texture2D>(GetAttributeNumImagePath(num));

            if (tex != null)
            {
                return Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
            }

            return null;
        }
    }
}
