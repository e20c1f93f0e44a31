/*
 * Picks attack motion variants and rewrites animation clip names for gender and motion type.
 */
using UnityEngine;

namespace Galmeza
{
    public class GalmezaUtility {
        public GalmezaUtility() {
        }
        public static int GetBSAttackMotionType(int bsIndex) {
            return Mathf.Min(bsIndex, 2);
        }
        public static int GetSSAttackMotionType(int ssIndex) {
            return 2;
        }
        /// <summary>
        /// With type 1 and isMale false, "ch00_!mf_1010" becomes "ch00_fl_1011"; a type of -1 keeps
        /// the motion digit.
        /// </summary>
        public static string GetClipName(string fileName, bool isMale, int attackMotionType = -1) {
            if (-1 < attackMotionType) {
                fileName = fileName.Replace("ch00_!mf_1010", "ch00_!mf_101" + attackMotionType);
            }
            return fileName.Replace("!mf", isMale ? "ml" : "fl");
        }
    }
}
