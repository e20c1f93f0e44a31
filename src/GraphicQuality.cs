/*
 * Two quality levels labelled sd and hd, valued 0 and 1.
 */
namespace Galmeza
{
	public enum GraphicQuality
	{
		[LabelAttribute("sd")]
		standard,

		[LabelAttribute("hd")]
		high,
	}	
}
