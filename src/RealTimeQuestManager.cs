using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using MQTTnet;
using UnityEngine;

namespace Galmeza
{
	/// <summary>
	/// The co-op quest in real time, over MQTT with the quest server (GALMEZA_QUEST_SERVER,
	/// host:port). Each message is JSON published to quest/CLIENT/request/TYPE, TYPE being its
	/// QUEST_MQTT_MESSAGE label; the server answers on quest/CLIENT/TYPE and sends the state of
	/// the room on quest/room/ROOMKEY. What comes is kept and handed to the callbacks on the frame
	/// loop.
	/// </summary>
	public static class RealTimeQuestManager
	{
		public enum ROOM_STATUS
		{
			WAIT,
			BATTLE,
			END,
		}

		public enum CLEAR_STATUS
		{
			NONE,
			CLEAR,
			FAILED,
			JUDGING,
		}

		/// <summary>
		/// A player's status: signed in, in a room, ready, in the battle.
		/// </summary>
		public enum STATUS
		{
			NONE,
			AUTH,
			ROOM,
			READY,
			BATTLE,
		}

		/// <summary>
		/// The player's own status.
		/// </summary>
		public static STATUS Status { get; private set; }
		public static PlayRoomJson[] RoomList { get; private set; }
		public static List<RoomJson> RoomJsonList { get; } = new List<RoomJson>();
		/// <summary>
		/// The room the player is in, as last sent.
		/// </summary>
		public static RoomJson RoomJson { get; private set; }
		public static PlayRoomJson PlayRoomJson { get { return RoomJson == null ? null : RoomJson.room; } }
		public static Galmeza.RoomUserJson[] RoomUserJson { get { return RoomJson == null ? null : RoomJson.users; } }
		public static Galmeza.RoomBossJson[] RoomBossJson { get { return RoomJson == null ? null : RoomJson.bosses; } }
		/// <summary>
		/// How many hits each boss of the room has taken.
		/// </summary>
		public static int[] DamageViewCount { get; private set; } = new int[0];
		public static List<ReceivedQstBonusDto> QuestBonusList { get; private set; }
		public static List<QuestAuthData> AuthDataList { get; } = new List<QuestAuthData>();
		public static List<QuestListData> RoomListDataList { get; } = new List<QuestListData>();
		public static List<QuestCreateData> CreateDataList { get; } = new List<QuestCreateData>();
		public static List<RoomJson> JoinDataList { get; } = new List<RoomJson>();
		public static List<RoomJson> LeaveDataList { get; } = new List<RoomJson>();
		public static List<RoomJson> EnemyDataList { get; } = new List<RoomJson>();
		public static List<RoomJson> ReadyDataList { get; } = new List<RoomJson>();
		public static List<RoomJson> UnreadyDataList { get; } = new List<RoomJson>();
		public static List<RoomJson> StartDataList { get; } = new List<RoomJson>();
		public static List<RoomJson> RetryDataList { get; } = new List<RoomJson>();

		static readonly ConcurrentQueue<Action> received = new ConcurrentQueue<Action>();
		static readonly Dictionary<string, Action<string>> answers = new Dictionary<string, Action<string>>();
		static readonly Dictionary<string, Action> errors = new Dictionary<string, Action>();
		static readonly string clientId = Guid.NewGuid().ToString("N");
		static IMqttClient client;
		static string server;
		static Task connection;
		static string friendCode;

		static string ServerAddress
		{
			get { return Environment.GetEnvironmentVariable("GALMEZA_QUEST_SERVER") ?? "127.0.0.1:1883"; }
		}

		/// <summary>
		/// True while the player's room is in its battle.
		/// </summary>
		public static bool IsQuest()
		{
			return PlayRoomJson != null && PlayRoomJson.status == (int)ROOM_STATUS.BATTLE;
		}

		public static bool IsQuestClear()
		{
			return PlayRoomJson != null && PlayRoomJson.clear == (int)CLEAR_STATUS.CLEAR;
		}

		public static bool IsQuestFailed()
		{
			return PlayRoomJson != null && PlayRoomJson.clear == (int)CLEAR_STATUS.FAILED;
		}

		public static bool IsQuestJudging()
		{
			return PlayRoomJson != null && PlayRoomJson.clear == (int)CLEAR_STATUS.JUDGING;
		}

		/// <summary>
		/// The boss the player chose, or the room's first boss.
		/// </summary>
		public static int SelectBossId()
		{
			Galmeza.RoomUserJson me = Me();
			if (me != null && me.bossId != 0) {
				return me.bossId;
			}
			return RoomBossJson != null && RoomBossJson.Length > 0 ? RoomBossJson[0].bossId : 0;
		}

		public static void PublishAuth(QuestAuthJson json, Action<QuestAuthData> onReceive, Action onError)
		{
			Publish(QUEST_MQTT_MESSAGE.AUTH, json, answer => {
				QuestAuthData data = JsonUtility.DeserializeJson<QuestAuthData>(answer);
				friendCode = data.receiveJson.friendCode;
				Status = STATUS.AUTH;
				AuthDataList.Add(data);
				onReceive(data);
			}, onError);
		}

		public static void PublishRoomList(QuestListJson json, Action<QuestListData> onReceive, Action onError)
		{
			Publish(QUEST_MQTT_MESSAGE.LIST, json, answer => {
				QuestListData data = JsonUtility.DeserializeJson<QuestListData>(answer);
				RoomList = data.receiveJson;
				RoomListDataList.Add(data);
				onReceive(data);
			}, onError);
		}

		public static void PublishRoomCreate(QuestCreateJson json, Action<QuestCreateData> onReceive, Action onError)
		{
			Publish(QUEST_MQTT_MESSAGE.CREATE, json, answer => {
				QuestCreateData data = JsonUtility.DeserializeJson<QuestCreateData>(answer);
				SetRoom(data.receiveJson);
				CreateDataList.Add(data);
				onReceive(data);
			}, onError);
		}

		public static void PublishRoomJoin(QuestJoinJson json)
		{
			PublishRoom(QUEST_MQTT_MESSAGE.JOIN, json, JoinDataList);
		}

		public static void PublishRoomLeave(QuestLeaveJson json)
		{
			PublishRoom(QUEST_MQTT_MESSAGE.LEAVE, json, LeaveDataList);
		}

		/// <summary>
		/// Chooses the boss the player fights (SelectBossId).
		/// </summary>
		public static void PublishEnemy(QuestEnemyJson json)
		{
			PublishRoom(QUEST_MQTT_MESSAGE.ENEMY, json, EnemyDataList);
		}

		public static void PublishReady(QuestReadyJson json)
		{
			PublishRoom(QUEST_MQTT_MESSAGE.READY, json, ReadyDataList);
		}

		public static void PublishUnready(QuestUnreadyJson json)
		{
			PublishRoom(QUEST_MQTT_MESSAGE.UNREADY, json, UnreadyDataList);
		}

		public static void PublishBattleStart(QuestBattleStartJson json)
		{
			PublishRoom(QUEST_MQTT_MESSAGE.START, json, StartDataList);
		}

		/// <summary>
		/// The damage dealt to the boss so far in the battle under way.
		/// </summary>
		public static void PublishBattleAttack(QuestRoomAttackJson json)
		{
			PublishRoom(QUEST_MQTT_MESSAGE.DAMAGE, json, null);
		}

		/// <summary>
		/// The damage of the finished battle, which fixes the player's damage to the boss.
		/// </summary>
		public static void PublishBattleDamage(QuestRoomDamageJson json)
		{
			PublishRoom(QUEST_MQTT_MESSAGE.FIX, json, null);
		}

		/// <summary>
		/// Opens the room again, its bosses whole, for another try.
		/// </summary>
		public static void PublishRetry(QuestRetryJson json)
		{
			PublishRoom(QUEST_MQTT_MESSAGE.RETRY, json, RetryDataList);
		}

		static void PublishRoom(QUEST_MQTT_MESSAGE type, object json, List<RoomJson> list)
		{
			Publish(type, json, answer => {
				RoomJson room = JsonUtility.DeserializeJson<RoomJson>(answer);
				SetRoom(room);
				if (list != null) {
					list.Add(room);
				}
			}, null);
		}

		static Galmeza.RoomUserJson Me()
		{
			return RoomUserJson == null ? null : Array.Find(RoomUserJson, x => x.friendCode == friendCode);
		}

		static void SetRoom(RoomJson room)
		{
			RoomJsonList.Add(room);
			RoomJson = room;
			DamageViewCount = Array.ConvertAll(room.bosses, x => x.damages.Length);
			QuestBonusList = room.bonuses;
			Galmeza.RoomUserJson me = Me();
			Status = me == null ? STATUS.AUTH : (STATUS)me.status;
		}

		/// <summary>
		/// Sends the message; its answer (or the failure to send it) comes on the frame loop.
		/// </summary>
		static void Publish(QUEST_MQTT_MESSAGE type, object json, Action<string> onAnswer, Action onError)
		{
			string label = LabelAttribute.GetLabel(type);
			// The receiver is made here, on the frame loop.
			_ = Receiver.Instance;
			answers[label] = onAnswer;
			errors[label] = onError;
			string payload = JsonUtility.SerializeJson(json, false);
			connection = Connected().ContinueWith(task => client.PublishStringAsync("quest/" + clientId + "/request/" + label, payload)).Unwrap();
			connection.ContinueWith(task => received.Enqueue(() => {
				Action error = errors[label];
				if (error != null) {
					error();
				}
			}), TaskContinuationOptions.OnlyOnFaulted);
		}

		/// <summary>
		/// The connection to the quest server of the setting, made on first use.
		/// </summary>
		static Task Connected()
		{
			if (server == ServerAddress && connection != null && !connection.IsFaulted) {
				return connection;
			}
			server = ServerAddress;
			string[] address = server.Split(':');
			client = new MqttClientFactory().CreateMqttClient();
			client.ApplicationMessageReceivedAsync += e => {
				string topic = e.ApplicationMessage.Topic;
				string payload = e.ApplicationMessage.ConvertPayloadToString();
				received.Enqueue(() => Receive(topic, payload));
				return Task.CompletedTask;
			};
			MqttClientOptions options = new MqttClientOptionsBuilder().WithTcpServer(address[0], int.Parse(address[1])).WithClientId(clientId).Build();
			MqttClientSubscribeOptions topics = new MqttClientSubscribeOptionsBuilder().WithTopicFilter("quest/" + clientId + "/+").WithTopicFilter("quest/room/#").Build();
			IMqttClient connecting = client;
			return connecting.ConnectAsync(options).ContinueWith(task => connecting.SubscribeAsync(topics)).Unwrap();
		}

		static void Receive(string topic, string payload)
		{
			string[] parts = topic.Split('/');
			if (parts[1] == "room") {
				if (PlayRoomJson != null && parts[2] == PlayRoomJson.roomKey) {
					SetRoom(JsonUtility.DeserializeJson<RoomJson>(payload));
				}
				return;
			}
			Action<string> answer;
			if (!answers.TryGetValue(parts[2], out answer)) {
				return;
			}
			if (JsonUtility.DeserializeJson(payload).ContainsKey("error")) {
				Action error = errors[parts[2]];
				if (error != null) {
					error();
				}
				return;
			}
			answer(payload);
		}

		/// <summary>
		/// Hands what came from the quest server to the frame loop.
		/// </summary>
		class Receiver : SingletonMonoBehaviour<Receiver>
		{
			protected override void AwakeSingleton()
			{
				DontDestroyOnLoad(gameObject);
			}

			void Update()
			{
				Action action;
				while (received.TryDequeue(out action)) {
					action();
				}
			}
		}
	}
}
