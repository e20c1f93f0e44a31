using System.Collections.Generic;
using System.Linq;
using Galmeza;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class QuestTests
{
	/// <summary>Signs in, opens a room, readies and starts its battle.</summary>
	static void EnterBattle()
	{
		QuestAuthData auth = null;
		RealTimeQuestManager.PublishAuth(new QuestAuthJson { appversion = UniVersionManager.GetVersion(), msversion = 1 }, data => auth = data, null);
		Assert.True(TestServer.RunUntil(() => auth != null));
		QuestCreateData created = null;
		RealTimeQuestManager.PublishRoomCreate(new QuestCreateJson { questId = 1 }, data => created = data, null);
		Assert.True(TestServer.RunUntil(() => created != null));
		RealTimeQuestManager.PublishReady(new QuestReadyJson());
		RealTimeQuestManager.PublishBattleStart(new QuestBattleStartJson());
		Assert.True(TestServer.RunUntil(() => RealTimeQuestManager.IsQuest()));
	}

	[Fact]
	public void SignInListCreateReadyAndStart()
	{
		using (new TestQuestServer())
		{
			int errors = 0;
			RealTimeQuestManager.PublishRoomList(new QuestListJson(), data => { }, () => errors++);
			Assert.True(TestServer.RunUntil(() => errors == 1));

			QuestAuthData auth = null;
			RealTimeQuestManager.PublishAuth(new QuestAuthJson { appversion = UniVersionManager.GetVersion(), msversion = 3 }, data => auth = data, () => errors++);
			Assert.True(TestServer.RunUntil(() => auth != null));
			Assert.Equal(RealTimeQuestManager.STATUS.AUTH, RealTimeQuestManager.Status);
			QuestListData list = null;
			RealTimeQuestManager.PublishRoomList(new QuestListJson(), data => list = data, null);
			Assert.True(TestServer.RunUntil(() => list != null));
			Assert.Empty(RealTimeQuestManager.RoomList);

			QuestCreateData created = null;
			RealTimeQuestManager.PublishRoomCreate(new QuestCreateJson(), data => created = data, null);
			Assert.True(TestServer.RunUntil(() => created != null));
			Assert.Equal(RealTimeQuestManager.STATUS.ROOM, RealTimeQuestManager.Status);
			Assert.Equal("Warden Raid", RealTimeQuestManager.PlayRoomJson.name);
			Assert.Equal(new[] { 101, 102 }, RealTimeQuestManager.RoomBossJson.Select(b => b.bossId));
			Assert.Equal(101, RealTimeQuestManager.SelectBossId());

			int ready = RealTimeQuestManager.ReadyDataList.Count;
			RealTimeQuestManager.PublishReady(new QuestReadyJson());
			Assert.True(TestServer.RunUntil(() => RealTimeQuestManager.ReadyDataList.Count == ready + 1));
			Assert.Equal(RealTimeQuestManager.STATUS.READY, RealTimeQuestManager.Status);
			RealTimeQuestManager.PublishUnready(new QuestUnreadyJson());
			Assert.True(TestServer.RunUntil(() => RealTimeQuestManager.Status == RealTimeQuestManager.STATUS.ROOM));
			Assert.False(RealTimeQuestManager.IsQuest());
			RealTimeQuestManager.PublishReady(new QuestReadyJson());
			RealTimeQuestManager.PublishBattleStart(new QuestBattleStartJson());
			Assert.True(TestServer.RunUntil(() => RealTimeQuestManager.IsQuest()));
			Assert.Equal(RealTimeQuestManager.STATUS.BATTLE, RealTimeQuestManager.Status);
			list = null;
			RealTimeQuestManager.PublishRoomList(new QuestListJson(), data => list = data, null);
			Assert.True(TestServer.RunUntil(() => list != null));
			Assert.Equal(RealTimeQuestManager.PlayRoomJson.roomKey, RealTimeQuestManager.RoomList.Single().roomKey);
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
			EnterBattle();
			Assert.False(CooperationQuestManager.IsSoloQuest());
			bool started = false;
			BattleRequest.Start(101, 1, ApiConst.BATTLE_START_FRIST, () => started = true);
			Assert.True(TestServer.RunUntil(() => started));
			Assert.True(BattleStageManager.IsQuest());
			var host = new GameObject("Battle");
			host.AddComponent<BattleManager>();
			try
			{
				int ended = 0;
				BattleQuestManager.StartUpdateQuestInfo(() => ended++);
				BattleQuestManager.SetDamage(5000);
				BattleQuestManager.UpdateQuestInfoNow();
				Assert.True(TestServer.RunUntil(() => RealTimeQuestManager.RoomBossJson[0].hp == 0));
				Assert.Equal(new[] { 1, 0 }, RealTimeQuestManager.DamageViewCount);
				Assert.Equal(0, ended);

				// The finished battle's damage downs the other boss and clears the quest.
				RealTimeQuestManager.PublishBattleDamage(new QuestRoomDamageJson { bossId = 102, damage = 2500 });
				Assert.True(TestServer.RunUntil(() => RealTimeQuestManager.IsQuestClear()));
				Assert.Equal(1, RealTimeQuestManager.QuestBonusList.Single().rank);
				BattleQuestManager.UpdateQuestInfoNow();
				Assert.True(TestServer.RunUntil(() => ended == 1));
				Assert.Equal("クエストが成功したので、バトルを終了します", ChatManager.systemMessages.Last());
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
			var root = new GameObject("Debug");
			root.SetActive(false);
			DebugRealTimeQuest panel = root.AddComponent<DebugRealTimeQuest>();
			DebugButtonList list = Galmeza.Example.Scenes.Part<DebugButtonList>(root, "Buttons");
			Host.SetField(list, "buttonContent", TestScenes.Child(list.gameObject, "Content"));
			Host.SetField(list, "buttonPrefab", TestScenes.Widget<DebugButtonListItem>(list.gameObject, "Item", "buttonText"));
			Host.SetField(panel, "debugButtonList", list);
			DebugQuestList rooms = TestScenes.Widget<DebugQuestList>(root, "Rooms", "listText");
			GameObject window = TestScenes.Child(rooms.gameObject, "Window");
			window.SetActive(false);
			Host.SetField(rooms, "window", window);
			Host.SetField(panel, "questListWindow", rooms);
			root.SetActive(true);
			try
			{
				Host.RunFrame();
				Transform content = list.transform.Find("Content");
				Assert.Equal(new[] { "auth", "list", "create", "join", "leave", "enemy", "ready", "unready", "start", "attack", "damage", "retry" },
					content.GetComponentsInChildren<Text>().Select(t => t.text));
				DebugButtonListItem[] buttons = content.GetComponentsInChildren<DebugButtonListItem>();
				foreach (int i in new[] { 0, 2, 6, 8 })
				{
					int count = quest.Server.Received.Count;
					buttons[i].OnClick();
					Assert.True(TestServer.RunUntil(() => quest.Server.Received.Count == count + 1));
				}
				buttons[1].OnClick();
				Assert.True(TestServer.RunUntil(() => rooms.transform.Find("Window").gameObject.activeSelf));
				Assert.Contains("Warden Raid BATTLE", rooms.transform.Find("listText").GetComponent<Text>().text);
				foreach (int i in new[] { 3, 4, 5, 11, 7, 9, 10 }) buttons[i].OnClick();
				Assert.True(TestServer.RunUntil(() => quest.Server.Received.Count == 8));
				Assert.Equal(new[] { "auth", "create", "ready", "start", "list", "unready", "damage", "fix" }, quest.Server.Received.Select(r => r.Split(' ')[1]));
			}
			finally
			{
				Object.DestroyImmediate(root);
			}
		}
	}
}
