using System;
using System.Collections.Generic;

namespace Galmeza
{
	/// <summary>
	/// The user's cards, legendia and decks as the server sends them (DeckAction), and the deck
	/// actions that change them.
	/// </summary>
	public static class DeckManager
	{
		static List<UserCardDto> cards = new List<UserCardDto>();
		static List<UserLgdDto> legendia = new List<UserLgdDto>();
		static List<UserDeckDto> decks = new List<UserDeckDto>();
		/// <summary>
		/// Cards the user does not own that were handed on for lookups, such as enemies.
		/// </summary>
		static readonly Dictionary<long, UserCardDto> otherCards = new Dictionary<long, UserCardDto>();

		/// <summary>
		/// What the last AddDeck added.
		/// </summary>
		public static NewDeckDto NewDackDto { get; private set; }
		public static FavoriteFormationDto FavoriteFormation { get; private set; }
		public static string Greeting { get; private set; }

		public static List<UserCardDto> GetAllUserCard()
		{
			return cards;
		}

		/// <summary>
		/// The card of the cid, owned or handed on with UpdateUserCardDto, or null.
		/// </summary>
		public static UserCardDto GetUserCardDataFromId(long cid)
		{
			UserCardDto card = cards.Find(x => x.tUserCard.cid == cid);
			if (card == null) {
				otherCards.TryGetValue(cid, out card);
			}
			return card;
		}

		public static UserLgdDto GetUserLegendiaDataFromId(long id)
		{
			return legendia.Find(x => x.tUserLegendia.id == id);
		}

		/// <summary>
		/// The user's legendia of the master row, or null when the user lacks it.
		/// </summary>
		public static UserLgdDto GetLegendia(MLegendia mLegendia)
		{
			return legendia.Find(x => x.mLegendia.lgdId == mLegendia.lgdId);
		}

		public static UserDeckDto GetDeckData(int deckId)
		{
			return decks.Find(x => x.deckId == deckId);
		}

		/// <summary>
		/// The deck chosen now (SceneChangeManager.CurrentDeckIndex), or null.
		/// </summary>
		public static UserDeckDto GetCurrentDeckData()
		{
			return GetDeckData(SceneChangeManager.CurrentDeckIndex);
		}

		/// <summary>
		/// Registers the deck for the user (and its start card, unless startCardId is 0), keeps
		/// what came with it in NewDackDto, reloads the user's cards and decks, then calls onDone.
		/// </summary>
		public static void AddDeck(int deckId, Action onDone, int startCardId)
		{
			RequestQueuePack pack = Api.CreateReqeustQueuePack(onDone, null);
			Api.AddReqeustQueueData<DeckForm>(pack, new RegistUserDeckDto { deckId = deckId }, form => NewDackDto = form.newDeckDto);
			if (startCardId != 0) {
				Api.AddReqeustQueueData<DeckForm>(pack, new SetStartCardDto { deckId = deckId, addId = startCardId }, form => { });
			}
			LoadDecks(pack);
			Api.StartReqeustQueuePack(pack);
		}

		/// <summary>
		/// Adds the requests for the user's cards, legendia and decks to the pack.
		/// </summary>
		public static void LoadDecks(RequestQueuePack pack)
		{
			Api.AddReqeustQueueData<DeckForm>(pack, new GetUserHavingCardDto(), form => {
				CardsUpdate(form);
				LgdsUpdate(form);
			});
			Api.AddReqeustQueueData<DeckForm>(pack, new GetAllDeckInfoDto(), AllDeckUpdate);
		}

		public static void ShowFavoriteFormation(RequestQueuePack pack)
		{
			Api.AddReqeustQueueData<DeckForm>(pack, new ShowFavoriteFormationDto(), form => FavoriteFormation = form.favoriteFormationDto);
		}

		public static void ShowGreeting(RequestQueuePack pack)
		{
			Api.AddReqeustQueueData<DeckForm>(pack, new ShowGreetingDto(), form => Greeting = form.greeting);
		}

		public static void CardsUpdate(DeckForm form)
		{
			cards = form.listUserCardDto ?? new List<UserCardDto>();
		}

		public static void LgdsUpdate(DeckForm form)
		{
			legendia = form.listUserLegendiaDto ?? new List<UserLgdDto>();
		}

		public static void AllDeckUpdate(DeckForm form)
		{
			decks = form.listUserDeckDto ?? new List<UserDeckDto>();
		}

		/// <summary>
		/// Replaces the owned card of the same cid; a card the user does not own is kept for lookups.
		/// </summary>
		public static void UpdateUserCardDto(UserCardDto card)
		{
			int index = cards.FindIndex(x => x.tUserCard.cid == card.tUserCard.cid);
			if (index >= 0) {
				cards[index] = card;
			}
			else {
				otherCards[card.tUserCard.cid] = card;
			}
		}

		/// <summary>
		/// Replaces the deck of the same deckId, as after a level-up.
		/// </summary>
		public static void DeckCardUpdate(UserDeckDto deck)
		{
			int index = decks.FindIndex(x => x.deckId == deck.deckId);
			if (index >= 0) {
				decks[index] = deck;
			}
			else {
				decks.Add(deck);
			}
		}
	}
}
