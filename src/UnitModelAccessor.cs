namespace Galmeza
{
	/// <summary>
	/// The model of a unit that a scene animation places; nothing reads its members yet.
	/// </summary>
	public class UnitModelAccessor : CustomMonoBehaviour
	{
	}
}
