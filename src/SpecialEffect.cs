namespace Galmeza
{
	public class SpecialEffect
	{
		/// <summary>
		/// The effect (MSpecialEffect.effectId); ALL is any effect.
		/// </summary>
		public enum Type
		{
			ALL = 0,
		}

		/// <summary>
		/// What the effect applies to (MSpecialEffect.target): the cards whose cid, or the
		/// characters whose colour, its targetIds list.
		/// </summary>
		public enum Target
		{
			CARD = 1,
			COLOR = 2,
		}
	}
}
