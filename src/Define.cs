/*
 * Declares two weapon-count constants: 200 and an extension step of 5.
 */
namespace Galmeza
{
	using UnityEngine;

	public class Define : MonoBehaviour
	{
		public const int MaxWeapon = 200;
		public const int ExtendWeaponCount = 5;
	}
}
