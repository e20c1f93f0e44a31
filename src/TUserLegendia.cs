using System;

namespace Galmeza
{
	/// <summary>
	/// The user's copy of a legendia.
	/// </summary>
	[Serializable]
	public class TUserLegendia
	{
		public long id;
	}
}
