namespace Galmeza
{
	public class Character
	{
		/// <summary>
		/// The colour of a character (MCharacter.color).
		/// </summary>
		public enum Color
		{
			NONE,
			RED,
			BLUE,
			YELLOW,
			GREEN,
			PINK,
		}

		/// <summary>
		/// The rarity of a card (MCard.rarity); the label is the tag shown before its name.
		/// </summary>
		public enum Rarity
		{
			[Label("")]
			NONE,
			[Label("【N】")]
			N,
			[Label("【N+】")]
			N_PLUS,
			[Label("【R】")]
			R,
			[Label("【H】")]
			H,
			[Label("【L】")]
			L,
			[Label("【V】")]
			V,
		}
	}
}
