using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Galmeza
{
	/// <summary>
	/// The friend home screen: the visited player's name, greeting and favourite leader, and the
	/// buttons to close, edit, ask to be friends or withdraw the request.
	/// </summary>
	public class FriendHomeUi : CustomMonoBehaviour
	{
		[SerializeField]
		Text nameText;
		[SerializeField]
		Text greetingText;
		[SerializeField]
		Text leaderText;
		[SerializeField]
		GameObject requestButton;
		[SerializeField]
		GameObject cancelButton;

		public Action OnClickCloseEvent;
		public Action OnClickEditEvent;
		public Action OnClickRequestEvent;
		public Action OnClickCancelEvent;

		/// <summary>
		/// Shows the greeting and formation of the friend visited (its FriendDto), or on the
		/// player's own page those the server sent (DeckManager).
		/// </summary>
		public IEnumerator Initialize()
		{
			FriendDto friend = SceneChangeManager.VisitFriendData;
			nameText.text = friend != null ? friend.name : PlayerManager.UserName;
			greetingText.text = friend != null ? friend.greeting : DeckManager.Greeting;
			FavoriteFormationDto formation = friend != null ? friend.favoriteFormationDto : DeckManager.FavoriteFormation;
			leaderText.text = formation != null && formation.leaderCard != null ? formation.leaderCard.mCard.name : string.Empty;
			ShowRequested(false);
			yield break;
		}

		/// <summary>
		/// Asks the visited player to be friends.
		/// </summary>
		public IEnumerator RequestFriend()
		{
			yield return Send(new RequestFriendDto { friendUid = SceneChangeManager.VisitFriendData.friendUid }, true);
		}

		/// <summary>
		/// Answers the friend request with the visited player (3: withdraws it).
		/// </summary>
		public IEnumerator respondFriend(int respondFlag)
		{
			yield return Send(new RespondFriendDto { friendUid = SceneChangeManager.VisitFriendData.friendUid, respondFlag = respondFlag }, false);
		}

		IEnumerator Send(RequestTemplate request, bool requested)
		{
			bool done = false;
			RequestQueuePack pack = Api.CreateReqeustQueuePack(() => done = true, null);
			Api.AddReqeustQueueData<FriendForm>(pack, request, form => { });
			Api.StartReqeustQueuePack(pack);
			while (!done) {
				yield return null;
			}
			ShowRequested(requested);
		}

		void ShowRequested(bool requested)
		{
			requestButton.SetActive(!requested);
			cancelButton.SetActive(requested);
		}

		public void OnClickClose()
		{
			OnClickCloseEvent();
		}

		public void OnClickEdit()
		{
			OnClickEditEvent();
		}

		public void OnClickRequest()
		{
			OnClickRequestEvent();
		}

		public void OnClickCancel()
		{
			OnClickCancelEvent();
		}
	}
}
