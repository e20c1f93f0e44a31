using System;

namespace Galmeza
{
	/// <summary>
	/// The parties (sides) the user can join and the one the user joined.
	/// </summary>
	public static class FestivalManager
	{
		public static SelectionPartyDto selectionParty;

		/// <summary>
		/// Loads the party selection, then calls onLoaded with it; a failure goes to onError.
		/// </summary>
		public static void ShowSelectionParty(Action<SelectionPartyDto> onLoaded, Action<ErrorDto> onError)
		{
			RequestQueuePack pack = Api.CreateReqeustQueuePack(() => onLoaded(selectionParty), onError);
			ShowUserParty(pack);
			Api.StartReqeustQueuePack(pack);
		}

		public static void ShowUserParty(RequestQueuePack pack)
		{
			Api.AddReqeustQueueData<PartyForm>(pack, new ShowSelectionPartyDto(), form => selectionParty = form.selectionPartyDto);
		}

		/// <summary>
		/// Joins the party, then calls onDone with the server's message.
		/// </summary>
		public static void RegistUserParty(int partyId, Action<string> onDone)
		{
			string message = null;
			RequestQueuePack pack = Api.CreateReqeustQueuePack(() => onDone(message), null);
			Api.AddReqeustQueueData<PartyForm>(pack, new RegistUserPartyDto { partyId = partyId }, form => {
				selectionParty = form.selectionPartyDto;
				message = form.message;
			});
			Api.StartReqeustQueuePack(pack);
		}
	}
}
