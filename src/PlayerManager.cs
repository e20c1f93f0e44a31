using System.Collections.Generic;

namespace Galmeza
{
	/// <summary>
	/// The player's profile, items and friends as the server last sent them.
	/// </summary>
	public static class PlayerManager
	{
		/// <summary>
		/// When the player logged in (ms since 1970, UTC); 0 before the profile came.
		/// </summary>
		public static long LoginTime { get; internal set; }
		public static string UserName { get; private set; }
		internal static List<ItemDto> items = new List<ItemDto>();
		internal static List<FriendDto> friends = new List<FriendDto>();

		public static void LoadUserInfo(RequestQueuePack pack)
		{
			Api.AddReqeustQueueData<UserForm>(pack, new ShowUserInfoDto(), form => {
				UserName = form.userDto.userName;
				LoginTime = form.userDto.loginTime;
			});
		}

		public static void LoadUserItem(RequestQueuePack pack)
		{
			Api.AddReqeustQueueData<ItemForm>(pack, new ShowItemBoxDto(), form => items = form.listItemDto ?? new List<ItemDto>());
		}

		public static void showFriend(RequestQueuePack pack)
		{
			Api.AddReqeustQueueData<FriendForm>(pack, new ShowFriendDto(), form => friends = form.listFriendDto ?? new List<FriendDto>());
		}

		public static void showChatConfig(RequestQueuePack pack)
		{
			Api.AddReqeustQueueData<ChatForm>(pack, new ShowConfigDto(), form => ChatManager.Init(form.consentFlag == 1, form.chatOffFlag == 1));
		}
	}
}
