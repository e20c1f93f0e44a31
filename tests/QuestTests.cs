/*
 * Drives the real-time quest client against a local quest server and checks several things: how
 * its status moves through sign-in, room, ready and battle; how boss choice, damage polls and time
 * limits end a quest; and that each debug panel button sends its message. Replies arrive
 * asynchronously and land in RealTimeQuestManager's static state, so every wait goes through
 * TestServer.RunUntil and is asserted true. EnterBattle is the shared path into a running battle.
 * Player adds a second, independent MQTT client so room membership can be watched from the other
 * side.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Galmeza;
using MQTTnet;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class QuestTests
{
	/// <summary>Signs in (unless already), opens a room of the quest, readies and starts its battle.</summary>
	static void EnterBattle(int questId, bool signIn = true)
	{
		// Passing signIn false skips authentication, for a second room entered in the same
		// session; the auth reply only has to arrive, so no error callback is given.
		if (signIn)
		{
			QuestAuthData auth = null;
			RealTimeQuestManager.PublishAuth(new QuestAuthJson { appversion = UniVersionManager.GetVersion(), msversion = 1 }, data => auth = data, null);
			Assert.True(TestServer.RunUntil(() => auth != null));
		}
		QuestCreateData created = null;
		// The quest id picks the room's bosses and limits on the test server: quest 1 has bosses
		// 101 and 102, and quest 3 has the short time limit used by the failing case.
		RealTimeQuestManager.PublishRoomCreate(new QuestCreateJson { questId = questId }, data => created = data, null);
		Assert.True(TestServer.RunUntil(() => created != null));
		// Ready and battle start go out back to back with no wait between them; only the IsQuest
		// wait confirms the battle began.
		RealTimeQuestManager.PublishReady(new QuestReadyJson());
		RealTimeQuestManager.PublishBattleStart(new QuestBattleStartJson());
		Assert.True(TestServer.RunUntil(() => RealTimeQuestManager.IsQuest()));
	}

	/// <summary>A second player: an MQTT client of its own that keeps the last message of each topic.</summary>
	static IMqttClient Player(string id, ConcurrentDictionary<string, string> last)
	{
		// A client of its own lets the test act as another user without touching
		// RealTimeQuestManager's static state.
		IMqttClient client = new MqttClientFactory().CreateMqttClient();
		// Each message overwrites the entry for its topic, so callers only ever see the latest
		// payload per topic, such as the newest room state.
		client.ApplicationMessageReceivedAsync += e => { last[e.ApplicationMessage.Topic] = e.ApplicationMessage.ConvertPayloadToString(); return Task.CompletedTask; };
		// The variable must hold host:port; without a colon, indexing address[1] throws.
		string[] address = System.Environment.GetEnvironmentVariable("GALMEZA_QUEST_SERVER").Split(':');
		// Connect and subscribe are blocked on with Wait so the client is ready before the caller
		// publishes anything.
		client.ConnectAsync(new MqttClientOptionsBuilder().WithTcpServer(address[0], int.Parse(address[1])).WithClientId(id).Build()).Wait();
		// The + filter matches one level under the client's own id, where its replies such as
		// create arrive. The # filter matches every room topic at any depth, where room state is
		// broadcast.
		client.SubscribeAsync(new MqttClientSubscribeOptionsBuilder().WithTopicFilter("quest/" + id + "/+").WithTopicFilter("quest/room/#").Build()).Wait();
		return client;
	}

	[Fact]
	public void SignInListCreateReadyAndStart()
	{
		using (new TestQuestServer())
		{
			// Listing rooms before sign-in must fail: the error callback runs exactly once, and no
			// list data is expected.
			int errors = 0;
			RealTimeQuestManager.PublishRoomList(new QuestListJson(), data => { }, () => errors++);
			Assert.True(TestServer.RunUntil(() => errors == 1));

			QuestAuthData auth = null;
			RealTimeQuestManager.PublishAuth(new QuestAuthJson { appversion = UniVersionManager.GetVersion(), msversion = 3 }, data => auth = data, () => errors++);
			Assert.True(TestServer.RunUntil(() => auth != null));
			Assert.Equal(RealTimeQuestManager.STATUS.AUTH, RealTimeQuestManager.Status);
			// Right after sign-in the room list is empty, since no room exists yet on this server.
			QuestListData list = null;
			RealTimeQuestManager.PublishRoomList(new QuestListJson(), data => list = data, null);
			Assert.True(TestServer.RunUntil(() => list != null));
			Assert.Empty(RealTimeQuestManager.RoomList);

			QuestCreateData created = null;
			// A default QuestCreateJson still yields a room with the test server's name and two
			// bosses, and the selected boss starts at the first one.
			RealTimeQuestManager.PublishRoomCreate(new QuestCreateJson(), data => created = data, null);
			Assert.True(TestServer.RunUntil(() => created != null));
			Assert.Equal(RealTimeQuestManager.STATUS.ROOM, RealTimeQuestManager.Status);
			Assert.Equal("Warden Raid", RealTimeQuestManager.PlayRoomJson.name);
			Assert.Equal(new[] { 101, 102 }, RealTimeQuestManager.RoomBossJson.Select(b => b.bossId));
			Assert.Equal(101, RealTimeQuestManager.SelectBossId());

			// Counts are read before each request and the wait compares against them, because
			// these lists keep growing across the test.
			int ready = RealTimeQuestManager.ReadyDataList.Count;
			RealTimeQuestManager.PublishReady(new QuestReadyJson());
			Assert.True(TestServer.RunUntil(() => RealTimeQuestManager.ReadyDataList.Count == ready + 1));
			Assert.Equal(RealTimeQuestManager.STATUS.READY, RealTimeQuestManager.Status);
			// Unready returns the status to ROOM, and a room in ROOM status is not a quest.
			RealTimeQuestManager.PublishUnready(new QuestUnreadyJson());
			Assert.True(TestServer.RunUntil(() => RealTimeQuestManager.Status == RealTimeQuestManager.STATUS.ROOM));
			Assert.False(RealTimeQuestManager.IsQuest());
			RealTimeQuestManager.PublishReady(new QuestReadyJson());
			RealTimeQuestManager.PublishBattleStart(new QuestBattleStartJson());
			Assert.True(TestServer.RunUntil(() => RealTimeQuestManager.IsQuest()));
			Assert.Equal(RealTimeQuestManager.STATUS.BATTLE, RealTimeQuestManager.Status);
			// Cleared so the wait catches the new list reply rather than the earlier one. The room
			// being played is now listed, and Single fails if any other room shows up.
			list = null;
			RealTimeQuestManager.PublishRoomList(new QuestListJson(), data => list = data, null);
			Assert.True(TestServer.RunUntil(() => list != null));
			Assert.Equal(RealTimeQuestManager.PlayRoomJson.roomKey, RealTimeQuestManager.RoomList.Single().roomKey);

			// SelectBossId changes only once the server answers, hence the wait.
			RealTimeQuestManager.PublishEnemy(new QuestEnemyJson { bossId = 102 });
			Assert.True(TestServer.RunUntil(() => RealTimeQuestManager.SelectBossId() == 102));
			int retries = RealTimeQuestManager.RetryDataList.Count;
			// Retry leaves the battle: one more retry entry is recorded, IsQuest turns false and
			// the status is back to ROOM, ready for the join below.
			RealTimeQuestManager.PublishRetry(new QuestRetryJson());
			Assert.True(TestServer.RunUntil(() => RealTimeQuestManager.RetryDataList.Count == retries + 1));
			Assert.False(RealTimeQuestManager.IsQuest());
			Assert.Equal(RealTimeQuestManager.STATUS.ROOM, RealTimeQuestManager.Status);

			// A second player opens a room; the player joins it and both see two players, then leaves and both see one.
			var seen = new ConcurrentDictionary<string, string>();
			using (IMqttClient other = Player("second-player", seen))
			{
				// The second player speaks the raw protocol: requests go to
				// quest/<id>/request/<kind>, and the reply comes back on quest/<id>/<kind> through
				// its + subscription.
				other.PublishStringAsync("quest/second-player/request/auth", "{}").Wait();
				other.PublishStringAsync("quest/second-player/request/create", "{\"questId\":1}").Wait();
				Assert.True(TestServer.RunUntil(() => seen.ContainsKey("quest/second-player/create")));
				// The room key is read from the create reply the other player received.
				string key = JsonUtility.DeserializeJson<QuestCreateData>(seen["quest/second-player/create"]).receiveJson.room.roomKey;
				// Counts users in the latest room broadcast for that key, or returns 0 before any
				// has arrived, so polling early gives 0 instead of throwing.
				System.Func<int> otherSees = () => seen.TryGetValue("quest/room/" + key, out string room) ? JsonUtility.DeserializeJson<RoomJson>(room).users.Length : 0;
				// Joining from this player's own room moves it into the other one; success needs
				// both sides to see two users.
				RealTimeQuestManager.PublishRoomJoin(new QuestJoinJson { roomKey = key });
				Assert.True(TestServer.RunUntil(() => RealTimeQuestManager.PlayRoomJson.roomKey == key && RealTimeQuestManager.RoomUserJson.Length == 2 && otherSees() == 2));
				Assert.Equal(RealTimeQuestManager.STATUS.ROOM, RealTimeQuestManager.Status);
				int leaves = RealTimeQuestManager.LeaveDataList.Count;
				// Leaving adds one leave entry and the other side is back to one user; this player
				// then holds a single-user list and returns to AUTH status.
				RealTimeQuestManager.PublishRoomLeave(new QuestLeaveJson());
				Assert.True(TestServer.RunUntil(() => RealTimeQuestManager.LeaveDataList.Count == leaves + 1 && otherSees() == 1));
				Assert.Single(RealTimeQuestManager.RoomUserJson);
				Assert.Equal(RealTimeQuestManager.STATUS.AUTH, RealTimeQuestManager.Status);
			}
		}
	}

	[Fact]
	public void BattlePollSendsDamageAndEndsTheClearedQuest()
	{
		using (new TestData().Sample())
		using (new TestServer())
		using (new TestQuestServer())
		{
			TestScenes.LoadUser();
			// Quest 1 is entered twice; only the second room's battle is polled.
			EnterBattle(1);
			// A boss picked in one room is not carried into the next, where the poll below hits the first boss.
			RealTimeQuestManager.PublishEnemy(new QuestEnemyJson { bossId = 102 });
			Assert.True(TestServer.RunUntil(() => RealTimeQuestManager.SelectBossId() == 102));
			EnterBattle(1, false);
			Assert.Equal(101, RealTimeQuestManager.SelectBossId());
			// In a multi-player room the cooperation manager does not report a solo quest, and the
			// battle started below is marked as a quest battle.
			Assert.False(CooperationQuestManager.IsSoloQuest());
			bool started = false;
			BattleRequest.Start(101, 1, ApiConst.BATTLE_START_FRIST, () => started = true);
			Assert.True(TestServer.RunUntil(() => started));
			Assert.True(BattleStageManager.IsQuest());
			// The poll runs with a BattleManager present in the scene; the finally block destroys
			// it even when an assertion fails.
			var host = new GameObject("Battle");
			host.AddComponent<BattleManager>();
			try
			{
				int ended = 0;
				// The callback counts battle endings, so ended stays 0 until a poll finds the
				// quest over.
				BattleQuestManager.StartUpdateQuestInfo(() => ended++);
				// Two battles on the Warden: the first's finished 3000 and the second's 2000 so far add up.
				BattleQuestManager.SetDamage(3000);
				// UpdateQuestInfoNow runs the poll at once, sending the damage set by SetDamage.
				BattleQuestManager.UpdateQuestInfoNow();
				// 3000 damage leaving 2000 means boss 101 starts at 5000 here.
				Assert.True(TestServer.RunUntil(() => RealTimeQuestManager.RoomBossJson[0].hp == 2000));
				RealTimeQuestManager.PublishBattleDamage(new QuestRoomDamageJson { bossId = 101, damage = 3000 });
				BattleQuestManager.SetDamage(2000);
				BattleQuestManager.UpdateQuestInfoNow();
				// 3000 from the finished battle plus 2000 from the current one make 5000, taking
				// boss 101 to exactly 0.
				Assert.True(TestServer.RunUntil(() => RealTimeQuestManager.RoomBossJson[0].hp == 0));
				Assert.Equal(new[] { 3, 0 }, RealTimeQuestManager.DamageViewCount);
				// A downed boss alone does not end the battle while another boss still has hp.
				Assert.Equal(0, ended);

				// The finished battle's damage downs the other boss and clears the quest.
				RealTimeQuestManager.PublishBattleDamage(new QuestRoomDamageJson { bossId = 102, damage = 2500 });
				Assert.True(TestServer.RunUntil(() => RealTimeQuestManager.IsQuestClear()));
				Assert.Equal(1, RealTimeQuestManager.QuestBonusList.Single().rank);
				// After a further poll the end callback has run once, and the last system chat
				// line is the expected end-of-battle text.
				BattleQuestManager.UpdateQuestInfoNow();
				Assert.True(TestServer.RunUntil(() => ended == 1));
				Assert.Equal("クエストが成功したので、バトルを終了します", ChatManager.systemMessages.Last());

				// A quest past its time limit (a second) ends failed, and the poll ends the battle.
				EnterBattle(3);
				BattleQuestManager.StartUpdateQuestInfo(() => ended++);
				Assert.True(TestServer.RunUntil(() => RealTimeQuestManager.IsQuestFailed()));
				BattleQuestManager.UpdateQuestInfoNow();
				Assert.True(TestServer.RunUntil(() => ended == 2));
				Assert.Equal("クエスト失敗したので、バトルを終了します", ChatManager.systemMessages.Last());
			}
			finally
			{
				Object.DestroyImmediate(host);
			}
		}
	}

	[Fact]
	public void DebugPanelButtonsSendTheirMessages()
	{
		using (new TestData())
		using (TestQuestServer quest = new TestQuestServer())
		{
			// The root stays inactive while Host.SetField fills the panel's references, so its
			// Unity lifecycle methods first run with every field in place once it is activated.
			var root = new GameObject("Debug");
			root.SetActive(false);
			DebugRealTimeQuest panel = root.AddComponent<DebugRealTimeQuest>();
			// The panel's buttons are built at runtime from the prefab item into Content.
			DebugButtonList list = Galmeza.Example.Scenes.Part<DebugButtonList>(root, "Buttons");
			Host.SetField(list, "buttonContent", TestScenes.Child(list.gameObject, "Content"));
			Host.SetField(list, "buttonPrefab", TestScenes.Widget<DebugButtonListItem>(list.gameObject, "Item", "buttonText"));
			Host.SetField(panel, "debugButtonList", list);
			DebugQuestList rooms = TestScenes.Widget<DebugQuestList>(root, "Rooms", "listText");
			GameObject window = TestScenes.Child(rooms.gameObject, "Window");
			// The room-list window starts hidden; the list button is expected to show it.
			window.SetActive(false);
			Host.SetField(rooms, "window", window);
			Host.SetField(panel, "questListWindow", rooms);
			Text detail = Galmeza.Example.Scenes.Part<Text>(root, "Detail");
			Slider mode = Galmeza.Example.Scenes.Part<Slider>(root, "Mode");
			Host.SetField(panel, "detailText", detail);
			Host.SetField(panel, "modeSelectSlider", mode);
			root.SetActive(true);
			try
			{
				// One frame lets the panel build its twelve buttons, in the order asserted below.
				Host.RunFrame();
				Transform content = list.transform.Find("Content");
				Assert.Equal(new[] { "auth", "list", "create", "join", "leave", "enemy", "ready", "unready", "start", "attack", "damage", "retry" },
					content.GetComponentsInChildren<Text>().Select(t => t.text));
				DebugButtonListItem[] buttons = content.GetComponentsInChildren<DebugButtonListItem>();
				// Indexes 0, 2, 6 and 8 are auth, create, ready and start. Each click is awaited
				// as exactly one more message on the server, so a battle is running before the
				// list is requested.
				foreach (int i in new[] { 0, 2, 6, 8 })
				{
					int count = quest.Server.Received.Count;
					buttons[i].OnClick();
					Assert.True(TestServer.RunUntil(() => quest.Server.Received.Count == count + 1));
				}
				// The list button opens the room window, showing the room name with its BATTLE
				// status.
				buttons[1].OnClick();
				Assert.True(TestServer.RunUntil(() => rooms.transform.Find("Window").gameObject.activeSelf));
				Assert.Contains("Warden Raid BATTLE", rooms.transform.Find("listText").GetComponent<Text>().text);
				// The detail view follows the mode slider.
				Assert.StartsWith("Status : BATTLE", detail.text);
				// Setting the slider is followed by OnModeSelectValueChange and a frame, after
				// which mode 3's text starts with the boss line.
				mode.value = 3;
				panel.OnModeSelectValueChange();
				Host.RunFrame();
				Assert.StartsWith("Boss : 2", detail.text);
				// Seven clicks go out with no wait between them, and only the total of 12 is
				// awaited. Each recorded message is split on spaces and its second word compared;
				// the attack and damage buttons appear there as damage and fix.
				foreach (int i in new[] { 3, 4, 5, 11, 7, 9, 10 }) buttons[i].OnClick();
				Assert.True(TestServer.RunUntil(() => quest.Server.Received.Count == 12));
				Assert.Equal(new[] { "auth", "create", "ready", "start", "list", "join", "leave", "enemy", "retry", "unready", "damage", "fix" }, quest.Server.Received.Select(r => r.Split(' ')[1]));
			}
			finally
			{
				Object.DestroyImmediate(root);
			}
		}
	}
}
