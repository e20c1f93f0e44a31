namespace Galmeza
{
	public class Stage
	{
		/// <summary>
		/// The kinds of stage a list shows; 0 is none chosen.
		/// </summary>
		public enum Type
		{
			ALL = 1,
		}
	}
}
