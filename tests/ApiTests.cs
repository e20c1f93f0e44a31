/*
 * Exercises the request queue in Api against a local TestServer. Packs of requests are built and
 * started, then driven by TestServer.RunUntil until a completion or error callback fires. The
 * tests check that a pack runs its requests in order, stops at the first refused one, and sends
 * its error to onError or, with none, to the system dialog. They also check that onError is
 * reached when no server answers. Further tests cover the user record cache in ServerData and
 * LogManager's client log, which is capped and cleared once uploaded. Most tests wrap their work
 * in TestData and TestServer using blocks.
 */
using System.Collections.Generic;
using System.Linq;
using Galmeza;
using Xunit;

public class ApiTests
{
	[Fact]
	public void PackRunsItsRequestsInOrderThenCompletes()
	{
		using (new TestData())
		using (new TestServer())
		{
			var order = new List<string>();
			bool complete = false;
			// The completion callback comes first and the error callback second. An error is
			// logged as a string here, so it would appear among the replies in order.
			RequestQueuePack pack = Api.CreateReqeustQueuePack(() => complete = true, error => order.Add("error"));
			// The form callback sees the user's record set after this add. It holds the new key
			// "a" with the value exactly as sent, next to the stageid_101 record the sample data
			// already holds.
			Api.AddReqeustQueueData<UserForm>(pack, new AddUserRecordDto { type = "a", value = ApiUtility.EncodeBase64("1") }, form => order.Add("add " + form.userInfo));
			// Stage 101 with deck 1 is asserted to come back with two entries in listBattleDto.
			Api.AddReqeustQueueData<BattleForm>(pack, new RegistBattleStartDto { stageId = 101, deckId = 1 }, form => order.Add("battle " + form.battleStartDto.listBattleDto.Count));
			Api.AddReqeustQueueData<UserForm>(pack, new RegistLoginDto(), form => order.Add("login"));
			// After the start, the assertion below shows the three callbacks ran in the order they
			// were added, with no error, and then the completion callback.
			Api.StartReqeustQueuePack(pack);

			// RunUntil returns true once the condition holds, so a false result fails the test.
			Assert.True(TestServer.RunUntil(() => complete));
			Assert.Equal(new[] { "add {\"stageid_101\":\"MTAx\",\"a\":\"MQ==\"}", "battle 2", "login" }, order);
		}
	}

	[Fact]
	public void RefusedRequestStopsThePackWithItsError()
	{
		using (new TestData())
		using (new TestServer())
		{
			var order = new List<string>();
			ErrorDto error = null;
			RequestQueuePack pack = Api.CreateReqeustQueuePack(() => order.Add("complete"), e => error = e);
			Api.AddReqeustQueueData<UserForm>(pack, new RegistLoginDto(), form => order.Add("login"));
			// Stage 999 is refused with ERR_BATTLE_NO_DATA and the pack stops there. Neither this
			// callback, the second login nor the completion callback runs.
			Api.AddReqeustQueueData<BattleForm>(pack, new RegistBattleStartDto { stageId = 999, deckId = 1 }, form => order.Add("battle"));
			Api.AddReqeustQueueData<UserForm>(pack, new RegistLoginDto(), form => order.Add("login"));
			Api.StartReqeustQueuePack(pack);

			Assert.True(TestServer.RunUntil(() => error != null));
			// Extra frames give any request that wrongly went on after the refusal time to show up
			// in the order list before it is checked.
			for (int i = 0; i < 10; i++) UnityEngine.Host.RunFrame();
			Assert.Equal(ErrorTypeConst.ERR_BATTLE_NO_DATA, error.errorType);
			Assert.Equal(ErrorFlag.SystemComplete, error.errorFlag);
			Assert.Equal(new[] { "login" }, order);

			// With no onError, the player sees the server's error in the system dialog.
			TestScenes.Resident();
			// A null onError is accepted, and the refused battle request is this pack's only
			// request.
			pack = Api.CreateReqeustQueuePack(() => order.Add("complete"), null);
			Api.AddReqeustQueueData<BattleForm>(pack, new RegistBattleStartDto { stageId = 999, deckId = 1 }, form => order.Add("battle"));
			Api.StartReqeustQueuePack(pack);
			Assert.True(TestServer.RunUntil(() => SystemDialog.IsOpen));
			// The dialog's title and message are the errorTitle and errorMessage of the refusal
			// caught above, found by path under the resident root.
			Assert.Equal(error.errorTitle, ResidentRoot.RootResindentTrans.Find("SystemDialog/Window/Title").GetComponent<UnityEngine.UI.Text>().text);
			Assert.Equal(error.errorMessage, ResidentRoot.RootResindentTrans.Find("SystemDialog/Window/Message").GetComponent<UnityEngine.UI.Text>().text);
			// Clicking Ok closes the dialog but does not run the completion callback, so order
			// still holds only the first pack's login.
			TestScenes.Click("SystemDialog/Window/Ok");
			Assert.False(SystemDialog.IsOpen);
			Assert.Equal(new[] { "login" }, order);
		}
	}

	[Fact]
	public void UnreachableServerReachesOnError()
	{
		ErrorDto error = null;
		// Points the variable at port 1 on the loopback address. No TestServer is started in this
		// test.
		System.Environment.SetEnvironmentVariable("GALMEZA_SERVER_URL", "http://127.0.0.1:1/");
		try
		{
			RequestQueuePack pack = Api.CreateReqeustQueuePack(() => { }, e => error = e);
			Api.AddReqeustQueueData<UserForm>(pack, new RegistLoginDto(), form => { });
			Api.StartReqeustQueuePack(pack);
			Assert.True(TestServer.RunUntil(() => error != null));
		}
		finally
		{
			// Clearing the variable in finally keeps a failed assertion from leaving later tests
			// pointed at this address.
			System.Environment.SetEnvironmentVariable("GALMEZA_SERVER_URL", null);
		}
		// A failed connection is reported with the same SystemComplete flag as a server refusal.
		Assert.Equal(ErrorFlag.SystemComplete, error.errorFlag);
	}

	[Fact]
	public void RecordStoreKeepsTheUsersValues()
	{
		using (new TestData())
		using (new TestServer())
		{
			int replies = 0;
			// Fetches the user's records. The sample data holds stageid_101 but not stageid_102.
			ServerData.RequestGetData(() => replies++);
			Assert.True(TestServer.RunUntil(() => replies == 1));
			// The second argument of Get is the default returned when the key is absent.
			Assert.Equal(0, ServerData.Get("stageid_102", 0));
			Assert.Equal(101, ServerData.Get("stageid_101", 0));

			ServerData.RequestAddData("stageid_102", 102, () => replies++);
			Assert.True(TestServer.RunUntil(() => replies == 2));
			Assert.Equal(102, ServerData.Get("stageid_102", 0));
			// stageid_103 was never stored, so the given default 7 comes back.
			Assert.Equal(7, ServerData.Get("stageid_103", 7));

			// Every reply is the user's whole record set, which replaces the cache.
			ServerData.RequestAddData("Tutorial_DeckGet2", true, () => replies++);
			// The add and the get are both in flight before the wait. After both reply, the
			// earlier stageid_102 value and the new bool are both in the cache.
			ServerData.RequestGetData(() => replies++);
			Assert.True(TestServer.RunUntil(() => replies == 4));
			Assert.Equal(102, ServerData.Get("stageid_102", 0));
			Assert.True(ServerData.Get("Tutorial_DeckGet2", false));
		}
	}

	[Fact]
	public void ClientLogIsKeptThenUploadedAndCleared()
	{
		using (new TestData())
		using (TestServer server = new TestServer())
		{
			LogManager.saveLog(null);
			for (int i = 0; i < 505; i++) LogManager.saveLog("scene" + i);
			string log = LogManager.getLog();
			// The log is capped. After 505 saves it holds 500 newline characters and begins at
			// scene4, the oldest scenes having been dropped, while the newest, scene504, is kept.
			// Each entry starts with the scene name and a comma.
			Assert.Equal(500, log.Count(c => c == '\n'));
			Assert.StartsWith("scene4,", log);
			Assert.Contains("scene504,", log);

			bool complete = false;
			RequestQueuePack pack = Api.CreateReqeustQueuePack(() => complete = true, null);
			// RequestLog is given the caller's pack, so the upload runs when that pack is started.
			LogManager.RequestLog(pack);
			Api.StartReqeustQueuePack(pack);
			// Right after the start, before any frame has run, the log is still intact. It is
			// cleared only once the upload has completed.
			Assert.Equal(log, LogManager.getLog());
			Assert.True(TestServer.RunUntil(() => complete));

			// The server received the whole log exactly once, and the local log is empty
			// afterwards.
			Assert.Equal(new[] { log }, server.Server.ClientLogs);
			Assert.Equal(string.Empty, LogManager.getLog());
		}
	}
}
