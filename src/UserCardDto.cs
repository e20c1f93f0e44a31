using System;

namespace Galmeza
{
	/// <summary>
	/// A card the user owns, with its master rows.
	/// </summary>
	[Serializable]
	public class UserCardDto
	{
		public TUserCard tUserCard;
		public MCard mCard;
		public MCharacter mCharacter;
		public MGalmeza mGalmeza;
		public int limitBreakQuantity;
	}
}
