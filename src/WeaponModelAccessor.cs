namespace Galmeza
{
	/// <summary>
	/// The model of a weapon that a scene animation places; nothing reads its members yet.
	/// </summary>
	public class WeaponModelAccessor : CustomMonoBehaviour
	{
	}
}
