/*
 * E000_000_None is 0, and the other codes follow as 1, 2 and 3.
 */
namespace Galmeza {
	public enum ResultCode 
	{
		E000_000_None = 0,
		E002_001_WeaponRegisteredInTheDeck,
		E003_001_WeaponCountMax,
		E999_999_UnknownError,
	}
}
