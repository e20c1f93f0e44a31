// Stand-in for the game server (the project's own server, which is not part of this client). A
// small HTTP server on 127.0.0.1: each request is a POST of JSON to /ClassName/methodName, as the
// client's Api sends it. Each session (cookie) is one user, who starts with a copy of the seed
// file's profile, items, friends, chat settings, records, cards, legendia, decks, party, events and
// clears. Login keeps its time; joining a party and clearing a stage (which levels the deck up)
// change them;
// the record store and the client log keep what they get; the battle routes answer from the
// request and the seed's stages, and refuse an unknown stage, a deck the user lacks or a battle
// that is not under way; any other route answers an empty form.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GameServer
{
	public sealed class GameServer : IDisposable
	{
		/// <summary>The client's ErrorTypeConst values for a refused battle, and its ErrorFlag.SystemComplete.</summary>
		const int ErrBattleDeckCard = 203, ErrBattleFinish = 205, ErrBattleRestart = 206, ErrBattleNoData = 207;
		const int SystemComplete = 1;
		const int BattleClear = 1;

		sealed class User
		{
			public Dictionary<string, string> records;
			public readonly List<string> logs = new List<string>();
			public JObject data;
			public JObject battle;
			public long loginTime;
			public int battleDeckId;
		}

		sealed class Refusal : Exception
		{
			public readonly int errorType;
			public Refusal(int errorType, string message) : base(message) { this.errorType = errorType; }
		}

		readonly HttpListener listener = new HttpListener();
		readonly JObject seed;
		readonly Dictionary<string, User> users = new Dictionary<string, User>();

		public readonly string Url;

		public GameServer(int port, string seedPath)
		{
			seed = JObject.Parse(File.ReadAllText(seedPath));
			Url = "http://127.0.0.1:" + port + "/";
			listener.Prefixes.Add(Url);
		}

		/// <summary>Every route called, in order, for a look from outside.</summary>
		public readonly List<string> Routes = new List<string>();

		/// <summary>What each user has sent to registClientLog, for a look from outside.</summary>
		public IEnumerable<string> ClientLogs
		{
			get { lock (users) return users.Values.SelectMany(u => u.logs).ToList(); }
		}

		public void Start()
		{
			listener.Start();
			listener.BeginGetContext(OnContext, null);
		}

		public void Dispose()
		{
			listener.Close();
		}

		void OnContext(IAsyncResult result)
		{
			HttpListenerContext context;
			try
			{
				context = listener.EndGetContext(result);
				listener.BeginGetContext(OnContext, null);
			}
			catch (Exception e) when (e is ObjectDisposedException || e is HttpListenerException)
			{
				return;
			}
			string reply;
			int status = 200;
			try
			{
				string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
				JObject request = body.Length > 0 ? JObject.Parse(body) : new JObject();
				lock (users)
				{
					string route = context.Request.Url.AbsolutePath.Trim('/');
					Routes.Add(route);
					reply = Handle(SessionUser(context), route, request).ToString(Formatting.None);
				}
			}
			catch (Refusal refusal)
			{
				status = 400;
				reply = new JObject { ["errorFlag"] = SystemComplete, ["errorType"] = refusal.errorType, ["errorTitle"] = "エラー", ["errorMessage"] = refusal.Message }.ToString(Formatting.None);
			}
			byte[] bytes = Encoding.UTF8.GetBytes(reply);
			context.Response.StatusCode = status;
			context.Response.ContentType = "application/json";
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}

		User SessionUser(HttpListenerContext context)
		{
			string session = context.Request.Cookies["session"]?.Value;
			if (session == null || !users.ContainsKey(session))
			{
				session = Guid.NewGuid().ToString("N");
				var user = new User { data = (JObject)seed.DeepClone() };
				user.records = user.data["records"].ToObject<Dictionary<string, string>>();
				users[session] = user;
				context.Response.AppendCookie(new Cookie("session", session, "/"));
			}
			return users[session];
		}

		JObject Handle(User user, string route, JObject request)
		{
			switch (route)
			{
				case "LoginAction/registLogin":
					user.loginTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
					return new JObject();
				case "UserAction/showUserInfo":
					return new JObject { ["userDto"] = new JObject { ["userName"] = user.data["userName"], ["loginTime"] = user.loginTime } };
				case "ItemAction/showItemBox":
					return new JObject { ["listItemDto"] = user.data["items"] };
				case "FriendAction/showFriend":
					return new JObject { ["listFriendDto"] = user.data["friends"] };
				case "ChatAction/showConfig":
					return (JObject)user.data["chat"];
				case "UserAction/showUserRecord":
					return Records(user);
				case "UserAction/addUserRecord":
					user.records[(string)request["type"]] = (string)request["value"];
					return Records(user);
				case "UserAction/registClientLog":
					user.logs.Add((string)request["clientLog"]);
					return new JObject();
				case "DeckAction/getUserHavingCard":
					return new JObject { ["listUserCardDto"] = user.data["cards"], ["listUserLegendiaDto"] = user.data["legendia"] };
				case "DeckAction/getAllDeckInfo":
					return new JObject { ["listUserDeckDto"] = user.data["decks"] };
				case "DeckAction/registUserDeck":
					return new JObject { ["newDeckDto"] = AddDeck(user, (int)request["deckId"]) };
				case "DeckAction/showFavoriteFormation":
					List<JToken> favorites = ((JArray)user.data["favoriteCids"]).Select(cid => user.data["cards"].First(c => (long)c["tUserCard"]["cid"] == (long)cid)).ToList();
					return new JObject { ["favoriteFormationDto"] = new JObject { ["leaderCard"] = favorites.FirstOrDefault(), ["listUserCardDto"] = new JArray(favorites) } };
				case "DeckAction/showGreeting":
					return new JObject { ["greeting"] = user.data["greeting"] };
				case "PartyAction/showSelectionParty":
					return new JObject { ["selectionPartyDto"] = user.data["selectionParty"] };
				case "PartyAction/registUserParty":
					user.data["selectionParty"]["userPartyId"] = request["partyId"];
					return new JObject { ["selectionPartyDto"] = user.data["selectionParty"], ["message"] = "陣営" + request["partyId"] + "に参戦しました" };
				case "QuestAction/showOpenQuest":
					return new JObject { ["listQuestDto"] = user.data["quests"] };
				case "BattleAction/showOpenEvent":
					return new JObject { ["openEventDto"] = new JObject { ["listEventDto"] = user.data["events"], ["listClearStageDto"] = user.data["clears"] } };
				case "BattleAction/registBattleStart":
					JObject stage = Stage(user, (int)request["stageId"]);
					int deckId = (int)request["deckId"];
					JToken deck = ((JArray)user.data["decks"]).FirstOrDefault(d => deckId == 0 || (int)d["deckId"] == deckId);
					if (deck == null) throw new Refusal(ErrBattleDeckCard, "The user has no deck " + deckId + ".");
					user.battle = new JObject { ["stageId"] = stage["stageId"], ["deckId"] = deck["deckId"] };
					return BattleForm(user, stage);
				case "BattleAction/registBattleRestart":
					return BattleForm(user, Battle(user, request, ErrBattleRestart));
				case "BattleAction/registBattleClear":
					JObject cleared = Battle(user, request, ErrBattleFinish);
					user.battleDeckId = (int)user.battle["deckId"];
					user.battle = null;
					if ((int)request["battleFlag"] != BattleClear) return new JObject { ["battleClearDto"] = new JObject() };
					JObject record = JObject.Parse((string)request["battleRecord"] ?? "{}");
					((JArray)user.data["clears"]).Add(new JObject
					{
						["stageId"] = cleared["stageId"],
						["clearTime"] = (long)((double?)record["CLEAR_TIME"] * 1000 ?? 0),
					});
					// Every clear raises the deck's level by one.
					JToken levelled = user.data["decks"].First(d => (int)d["deckId"] == (int)user.battleDeckId);
					levelled["mDeckLevelUp"]["level"] = (int)levelled["mDeckLevelUp"]["level"] + 1;
					return new JObject { ["battleClearDto"] = new JObject { ["listStageClearBonusDto"] = cleared["clearBonus"], ["levelUpUserDeckDto"] = levelled } };
				default:
					return new JObject();
			}
		}

		/// <summary>Gives the user the deck and what the seed grants with it (nothing for a deck it
		/// does not name).</summary>
		static JObject AddDeck(User user, int deckId)
		{
			JToken grant = ((JArray)user.data["deckGrants"]).FirstOrDefault(g => (int)g["deckId"] == deckId) ?? new JObject { ["cards"] = new JArray(), ["legendia"] = new JArray() };
			var deck = new JObject { ["deckId"] = deckId, ["listCid"] = new JArray(grant["cards"].Select(c => c["tUserCard"]["cid"])), ["mDeckLevelUp"] = new JObject { ["deckId"] = deckId, ["level"] = 1 } };
			((JArray)user.data["decks"]).Add(deck);
			foreach (JToken card in grant["cards"]) ((JArray)user.data["cards"]).Add(card.DeepClone());
			foreach (JToken lgd in grant["legendia"]) ((JArray)user.data["legendia"]).Add(lgd.DeepClone());
			return new JObject { ["newDeckFlag"] = true, ["userDeckDto"] = deck, ["listUserCardDto"] = grant["cards"], ["listUserLgdDto"] = grant["legendia"] };
		}

		static JObject Records(User user)
		{
			return new JObject { ["userInfo"] = JsonConvert.SerializeObject(user.records) };
		}

		static JObject Stage(User user, int stageId)
		{
			JToken stage = ((JArray)user.data["stages"]).FirstOrDefault(s => (int)s["stageId"] == stageId);
			if (stage == null) throw new Refusal(ErrBattleNoData, "There is no stage " + stageId + ".");
			return (JObject)stage;
		}

		/// <summary>The stage of the battle under way, which must be the one the request names.</summary>
		static JObject Battle(User user, JObject request, int errorType)
		{
			int stageId = (int)request["stageId"];
			if (user.battle == null || (int)user.battle["stageId"] != stageId) throw new Refusal(errorType, "No battle on stage " + stageId + " is under way.");
			return Stage(user, stageId);
		}

		static JObject BattleForm(User user, JObject stage)
		{
			var waves = new JArray(stage["waves"].Select(wave => new JObject { ["listEnemyDto"] = wave }));
			return new JObject
			{
				["battleStartDto"] = new JObject { ["stageId"] = user.battle["stageId"], ["deckId"] = user.battle["deckId"], ["listBattleDto"] = waves },
				["battleUserDto"] = new JObject
				{
					["listUserCardDto"] = user.data["cards"],
					["listUserLgdDto"] = user.data["legendia"],
					["listUserDeckDto"] = user.data["decks"],
				},
			};
		}
	}

	public static class Program
	{
		/// <summary>Runs the server on the port GALMEZA_SERVER_PORT (8620 when unset) with the seed
		/// file given as the first argument (seed.json beside the program when none) until stopped.</summary>
		public static void Main(string[] args)
		{
			int port = int.Parse(Environment.GetEnvironmentVariable("GALMEZA_SERVER_PORT") ?? "8620");
			string seedPath = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "seed.json");
			using (var server = new GameServer(port, seedPath))
			{
				server.Start();
				Console.WriteLine("Game server stand-in on " + server.Url);
				System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
			}
		}
	}
}
