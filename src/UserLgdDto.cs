using System;

namespace Galmeza
{
	/// <summary>
	/// A legendia the user owns, with its master row.
	/// </summary>
	[Serializable]
	public class UserLgdDto
	{
		public TUserLegendia tUserLegendia;
		public MLegendia mLegendia;
	}
}
