/*
 * Two load modes; Max, value 2, equals their count.
 */
namespace Galmeza
{
	public enum LoadMode
	{
		Short,
		Long,
		Max
	}
}
