/*
 * Four set slots: Main is 0, then Sub1 to Sub3 are 1 to 3.
 */
namespace Galmeza
{
	public enum SetType
	{
		Main,
		Sub1,
		Sub2,
		Sub3,
	}
}
