/*
 * Names the two axes, vertical and horizontal, that content can scroll along.
 */
namespace Galmeza
{
	public enum ScrollDirection
	{
		Vertical,
		Horizontal,
	}
}
