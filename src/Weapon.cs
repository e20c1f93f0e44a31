namespace Galmeza
{
	public class Weapon
	{
		/// <summary>
		/// The attribute of an attack; the others are the ids of MAttribute.
		/// </summary>
		public enum Attribute
		{
			NONE = 0,
		}
	}
}
