/*
 * Languages with short label strings. Max, value 5, equals the number of languages before it.
 */
namespace Galmeza
{
	public enum LanguageID
	{
		[LabelAttribute("jp")]
		Japanese,

		[LabelAttribute("en")]
		English,

		[LabelAttribute("chkan")]
		ChineseKantai,

		[LabelAttribute("chhan")]
		ChineseHantai,

		[LabelAttribute("kr")]
		Korean,

		[LabelAttribute("MAX")]
		Max
	}	
}
