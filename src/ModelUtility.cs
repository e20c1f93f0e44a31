/*
 * Caches Unity shader property IDs for each MaterialParamHash name, built once on first use.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Galmeza
{
    public static class ModelUtility {
        private static bool isInit = false;
        private static List<int> materialParamTagHashList = new List<int>();
        private static void Init() {
            if (!isInit) {
                // The list is later indexed by (int)hashType, so the enum values must run 0, 1, 2…
                // in the order GetValues returns them.
                foreach (int value in System.Enum.GetValues(typeof(MaterialParamHash))) {
                    ModelUtility.materialParamTagHashList.Add(Shader.PropertyToID(((MaterialParamHash)value).ToString()));
                }
                isInit = true;
            }
        }
        public static int GetHash(MaterialParamHash hashType) {
            ModelUtility.Init();
            return ModelUtility.materialParamTagHashList[(int)hashType];
        }
        /// <summary>
        /// Returns true when hash equals the cached property ID for hashType.
        /// </summary>
        public static bool CheckHash(MaterialParamHash hashType, int hash) {
            return ModelUtility.GetHash(hashType) == hash;
        }
    }
}
