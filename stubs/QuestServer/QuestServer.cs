// Stand-in for the co-op quest server (the project's own real-time server, which is not part of
// this client): an MQTT broker with a responder. A client publishes JSON to
// quest/CLIENT/request/TYPE; the responder answers on quest/CLIENT/TYPE and sends the state of the
// room it changed on quest/room/ROOMKEY. It keeps the players, their rooms and the rooms' bosses
// (from the quests file): auth, list, create, join, leave, enemy, ready, unready, start, damage
// (the damage so far in a battle), fix (the damage of a finished battle) and retry change that
// state and answer it; a room whose time limit passes after its start ends failed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using MQTTnet;
using MQTTnet.Server;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace QuestServer
{
	public sealed class QuestServer : IDisposable
	{
		/// <summary>The client's RealTimeQuestManager.ROOM_STATUS, CLEAR_STATUS and STATUS values.</summary>
		const int RoomWait = 0, RoomBattle = 1, RoomEnd = 2;
		const int ClearNone = 0, ClearDone = 1, ClearFailed = 2;
		const int UserAuth = 1, UserRoom = 2, UserReady = 3, UserBattle = 4;

		sealed class Room
		{
			public JObject room;
			public JObject quest;
			public readonly List<string> users = new List<string>();
			public JArray bosses;
			/// <summary>Each player's damage to each boss: of the finished battles (fixed), and with the battle under way.</summary>
			public readonly Dictionary<(string, int), int> fixedDamages = new Dictionary<(string, int), int>(), damages = new Dictionary<(string, int), int>();
			/// <summary>When the battle under way started.</summary>
			public DateTime started;
			public JArray bonuses;
		}

		readonly MqttServer broker;
		readonly JArray quests;
		readonly Dictionary<string, JObject> users = new Dictionary<string, JObject>();
		readonly Dictionary<string, Room> rooms = new Dictionary<string, Room>();
		/// <summary>Every request the responder took, as CLIENT TYPE, for a look from outside.</summary>
		public readonly List<string> Received = new List<string>();

		public QuestServer(int port, string questsPath)
		{
			quests = JArray.Parse(File.ReadAllText(questsPath));
			broker = new MqttServerFactory().CreateMqttServer(new MqttServerOptionsBuilder().WithDefaultEndpoint().WithDefaultEndpointBoundIPAddress(System.Net.IPAddress.Loopback).WithDefaultEndpointPort(port).Build());
			broker.InterceptingPublishAsync += OnPublish;
		}

		public Task StartAsync()
		{
			return broker.StartAsync();
		}

		public void Dispose()
		{
			broker.StopAsync().Wait();
			broker.Dispose();
		}

		async Task OnPublish(InterceptingPublishEventArgs e)
		{
			string[] topic = e.ApplicationMessage.Topic.Split('/');
			if (topic.Length != 4 || topic[0] != "quest" || topic[2] != "request") return;
			string client = topic[1], type = topic[3];
			JObject request = JObject.Parse(e.ApplicationMessage.ConvertPayloadToString());
			JObject answer;
			Room changed = null;
			lock (users)
			{
				Received.Add(client + " " + type);
				try
				{
					answer = Handle(client, type, request, out changed);
				}
				catch (InvalidOperationException refusal)
				{
					answer = new JObject { ["error"] = refusal.Message };
				}
			}
			await Send("quest/" + client + "/" + type, answer);
			if (changed != null) await Send("quest/room/" + changed.room["roomKey"], RoomJson(changed));
		}

		Task Send(string topic, JObject json)
		{
			MqttApplicationMessage message = new MqttApplicationMessageBuilder().WithTopic(topic).WithPayload(json.ToString(Formatting.None)).Build();
			return broker.InjectApplicationMessage(new InjectedMqttApplicationMessage(message) { SenderClientId = "quest-server" });
		}

		JObject Handle(string client, string type, JObject request, out Room changed)
		{
			changed = null;
			if (type == "auth")
			{
				users[client] = new JObject { ["friendCode"] = client.Substring(0, 8), ["name"] = "Player" + users.Count, ["status"] = UserAuth, ["prepare"] = 0, ["bossId"] = 0, ["point"] = 0, ["playNum"] = 0, ["index"] = 0, ["bonus"] = new JArray() };
				return new JObject { ["receiveJson"] = users[client] };
			}
			JObject user = users.TryGetValue(client, out JObject u) ? u : throw new InvalidOperationException("Not signed in.");
			if (type == "list") return new JObject { ["receiveJson"] = new JArray(rooms.Values.Select(r => r.room)) };
			if (type == "create")
			{
				Leave(client);
				int questId = (int?)request["questId"] > 0 ? (int)request["questId"] : (int)quests[0]["questId"];
				JObject quest = (JObject)quests.First(q => (int)q["questId"] == questId);
				changed = new Room { quest = quest, bosses = new JArray(quest["bosses"].Select(b => new JObject((JObject)b) { ["hp"] = b["hpMax"], ["status"] = 0, ["damages"] = new JArray() })) };
				changed.room = new JObject { ["roomKey"] = Guid.NewGuid().ToString("N").Substring(0, 12), ["questId"] = questId, ["name"] = quest["name"], ["description"] = quest["description"], ["mode"] = quest["mode"], ["limitMsTime"] = quest["limitMsTime"], ["playMax"] = quest["playMax"], ["status"] = RoomWait, ["clear"] = ClearNone, ["chatId"] = "quest-" + questId };
				rooms[(string)changed.room["roomKey"]] = changed;
				Join(changed, client);
				return new JObject { ["receiveJson"] = RoomJson(changed) };
			}
			if (type == "join")
			{
				Leave(client);
				changed = rooms.TryGetValue((string)request["roomKey"] ?? "", out Room room) && room.users.Count < (int)room.room["playMax"] ? room : throw new InvalidOperationException("No room to join.");
				Join(changed, client);
				return RoomJson(changed);
			}
			changed = rooms.Values.FirstOrDefault(r => r.users.Contains(client)) ?? throw new InvalidOperationException("Not in a room.");
			switch (type)
			{
				case "leave":
					Leave(client);
					break;
				case "enemy":
					user["bossId"] = request["bossId"];
					break;
				case "ready":
				case "unready":
					user["prepare"] = type == "ready" ? 1 : 0;
					user["status"] = type == "ready" ? UserReady : UserRoom;
					break;
				case "start":
					if (changed.users.Any(c => (int)users[c]["prepare"] == 0)) throw new InvalidOperationException("Not everyone is ready.");
					changed.room["status"] = RoomBattle;
					changed.users.ForEach(c => users[c]["status"] = UserBattle);
					Room room = changed;
					DateTime started = room.started = DateTime.Now;
					Task.Delay(TimeSpan.FromMilliseconds((long)room.room["limitMsTime"])).ContinueWith(_ => Fail(room, started));
					break;
				case "damage":
				case "fix":
					Damage(changed, client, (int)request["bossId"], (int)request["damage"], type == "fix");
					if (type == "fix") user["playNum"] = (int)user["playNum"] + 1;
					break;
				case "retry":
					changed.room["status"] = RoomWait;
					changed.room["clear"] = ClearNone;
					changed.damages.Clear();
					changed.fixedDamages.Clear();
					changed.bonuses = null;
					foreach (JToken boss in changed.bosses) { boss["hp"] = boss["hpMax"]; boss["status"] = 0; boss["damages"] = new JArray(); }
					changed.users.ForEach(c => { users[c]["prepare"] = 0; users[c]["status"] = UserRoom; });
					break;
				default:
					throw new InvalidOperationException("Unknown message " + type + ".");
			}
			return RoomJson(changed);
		}

		void Join(Room room, string client)
		{
			room.users.Add(client);
			users[client]["status"] = UserRoom;
			users[client]["prepare"] = 0;
			users[client]["bossId"] = 0;
			users[client]["index"] = room.users.Count - 1;
		}

		void Leave(string client)
		{
			foreach (Room room in rooms.Values.Where(r => r.users.Contains(client)).ToList())
			{
				room.users.Remove(client);
				users[client]["status"] = UserAuth;
				if (room.users.Count == 0) rooms.Remove((string)room.room["roomKey"]);
			}
		}

		/// <summary>Sets the player's damage to the boss: that of the player's finished battles and the
		/// damage given, which a finished battle's (fix) adds to them; the boss's hp is its maximum less all
		/// the players' damage, and the room is cleared when every boss is down.</summary>
		void Damage(Room room, string client, int bossId, int damage, bool fix)
		{
			JToken boss = room.bosses.FirstOrDefault(b => (int)b["bossId"] == bossId) ?? throw new InvalidOperationException("No boss " + bossId + ".");
			room.fixedDamages.TryGetValue((client, bossId), out int done);
			room.damages[(client, bossId)] = done + damage;
			if (fix) room.fixedDamages[(client, bossId)] = done + damage;
			int before = (int)boss["hp"];
			int after = Math.Max(0, (int)boss["hpMax"] - room.damages.Where(d => d.Key.Item2 == bossId).Sum(d => d.Value));
			boss["hp"] = after;
			boss["status"] = after == 0 ? 1 : 0;
			((JArray)boss["damages"]).Add(new JObject { ["value"] = damage, ["before"] = before, ["after"] = after });
			users[client]["point"] = room.damages.Where(d => d.Key.Item1 == client).Sum(d => d.Value);
			if (room.bosses.All(b => (int)b["hp"] == 0))
			{
				room.room["status"] = RoomEnd;
				room.room["clear"] = ClearDone;
				room.bonuses = new JArray(room.users.Select(c => new JObject
				{
					["friendId"] = users[c]["friendCode"], ["name"] = users[c]["name"], ["rank"] = 1 + room.users.Count(o => (int)users[o]["point"] > (int)users[c]["point"]),
					["index"] = users[c]["index"], ["listClearBonusDto"] = room.quest["clearBonus"],
				}));
			}
		}

		/// <summary>Ends the room failed when the battle that started then is still under way at its time limit.</summary>
		async Task Fail(Room room, DateTime started)
		{
			JObject json;
			lock (users)
			{
				if (room.started != started || (int)room.room["status"] != RoomBattle) return;
				room.room["status"] = RoomEnd;
				room.room["clear"] = ClearFailed;
				json = RoomJson(room);
			}
			await Send("quest/room/" + room.room["roomKey"], json);
		}

		JObject RoomJson(Room room)
		{
			return new JObject { ["room"] = room.room, ["users"] = new JArray(room.users.Select(c => users[c])), ["bosses"] = room.bosses, ["bonuses"] = room.bonuses };
		}
	}

	public static class Program
	{
		/// <summary>Runs the broker on the port GALMEZA_QUEST_PORT (1883 when unset) with the quests
		/// file given as the first argument (quests.json beside the program when none) until stopped.</summary>
		public static void Main(string[] args)
		{
			int port = int.Parse(Environment.GetEnvironmentVariable("GALMEZA_QUEST_PORT") ?? "1883");
			string questsPath = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "quests.json");
			using (var server = new QuestServer(port, questsPath))
			{
				server.StartAsync().Wait();
				Console.WriteLine("Quest server stand-in on 127.0.0.1:" + port);
				System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
			}
		}
	}
}
