namespace Galmeza
{
	public class FieldEffect
	{
		/// <summary>
		/// The effect on the battlefield; the others are the numbers the skill effects give.
		/// </summary>
		public enum Type
		{
			NONE = 0,
		}
	}
}
