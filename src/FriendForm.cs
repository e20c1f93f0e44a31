using System;
using System.Collections.Generic;

namespace Galmeza
{
	/// <summary>
	/// The reply of FriendAction/showFriend: the user's friends.
	/// </summary>
	[Serializable]
	public class FriendForm
	{
		public List<FriendDto> listFriendDto;
	}
}
