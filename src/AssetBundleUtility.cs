/*
 * Turns a bundle type and an asset path into one lower-case path under a fixed root, loads assets
 * by that path through Galmeza.ResourceManager, and counts bundle files. GetAsset builds its path
 * with GetAssetBundlePath, so the lookup depends on the extension that type selects. Both count
 * methods add one for each bundle name plus the dependency count from
 * AssetBundles.AssetBundleManager. The second count method takes its names from
 * MasterDataAssetList.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Galmeza
{
    public class AssetBundleUtility {
        public const string ASSET_BUNDLE_PATH = "assets/galmeza/assetbundles/";
        public AssetBundleUtility() {
        }
        /// <summary>
        /// The path is the fixed root, then the type name as a folder, then the asset path with an
        /// extension chosen by type, all lower-cased. For example, type cards and asset "Foo/Bar"
        /// give "assets/galmeza/assetbundles/cards/foo/bar.png".
        /// </summary>
        public static string GetAssetBundlePath(AssetBundleType type, string assetPath) {
            // The enum member name becomes the folder, and the final ToLower lowers it together
            // with the asset path.
            string result = AssetBundleUtility.ASSET_BUNDLE_PATH + type.ToString() + "/";
            // Each type maps to one extension: animation gets .anim, the listed image types get
            // .png, textures and emblem get .tga, and every other type gets .prefab.
            if (type == AssetBundleType.animation) {
                result += assetPath + ".anim";
            } else if (type == AssetBundleType.cards || type == AssetBundleType.logo || type == AssetBundleType.logosmall || type == AssetBundleType.logosmalllight || type == AssetBundleType.hpcover || type == AssetBundleType.itemicon || type == AssetBundleType.warsbanner || type == AssetBundleType.homebanner || type == AssetBundleType.gashabanner || type == AssetBundleType.gashabutton || type == AssetBundleType.gashastamp || type == AssetBundleType.tutorial || type == AssetBundleType.uibackground || type == AssetBundleType.shop || type == AssetBundleType.tutorialmask || type == AssetBundleType.clearemblem || type == AssetBundleType.gashaview || type == AssetBundleType.stepupgasha || type == AssetBundleType.titlebanner || type == AssetBundleType.homeinfomation || type == AssetBundleType.cooperationboss || type == AssetBundleType.fesimage || type == AssetBundleType.fesimagesml || type == AssetBundleType.limitbreakbonus || type == AssetBundleType.spshopimage || type == AssetBundleType.posessiondeckimg || type == AssetBundleType.warsstamp) {
                result += assetPath + ".png";
            } else if (type == AssetBundleType.textures || type == AssetBundleType.emblem) {
                result += assetPath + ".tga";
            } else {
                result += assetPath + ".prefab";
            }
            return result.ToLower();
        }
        public static T GetAsset<T>(AssetBundleType type, string assetPath) where T : Object {
            string assetBundlePath = AssetBundleUtility.GetAssetBundlePath(type, assetPath);
            return Galmeza.ResourceManager.GetAsset<T>(assetBundlePath);
        }
        /// <summary>
        /// Each path counts once for itself plus once per dependency, so two paths with 3 and 0
        /// dependencies give (1+3)+(1+0) = 5. An empty array gives 0.
        /// </summary>
        public static int GetAssetBundleFileCount(string[] paths) {
            int ret = 0;
            for (int i = 0; i < paths.Length; i++) {
                ret++;
                ret += AssetBundles.AssetBundleManager.GetDependenciesNum(paths[i]);
            }
            return ret;
        }
        /// <summary>
        /// Collects assetBundleName from every master asset entry in master order, and keeps any
        /// duplicates.
        /// </summary>
        public static string[] GetAllAssetBundleNames() {
            List<string> names = new List<string>();
            AssetBundleData[] allAssetData = MasterDataAssetList.GetAllAssetData();
            for (int i = 0; i < allAssetData.Length; i++) {
                names.Add(allAssetData[i].assetBundleName);
            }
            return names.ToArray();
        }
        /// <summary>
        /// Gives the same tally as GetAssetBundleFileCount, taken over every bundle name in the
        /// master asset list.
        /// </summary>
        public static int GetAllAssetBundleFileCount() {
            string[] allAssetBundleNames = AssetBundleUtility.GetAllAssetBundleNames();
            int ret = 0;
            for (int i = 0; i < allAssetBundleNames.Length; i++) {
                ret++;
                ret += AssetBundles.AssetBundleManager.GetDependenciesNum(allAssetBundleNames[i]);
            }
            return ret;
        }
    }
}
