/*
 * Holds the difficulty levels of wars stages; NORMAL is the only one defined.
 */
namespace Galmeza
{
	public class Wars
	{
		public enum StageDifficulty
		{
			NORMAL,
		}
	}
}
