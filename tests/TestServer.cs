using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

/// <summary>
/// The game server's stand-in on a free loopback port, with the client pointed at it, and the
/// frame loop run as the host runs it.
/// </summary>
public sealed class TestServer : IDisposable
{
	public readonly GameServer.GameServer Server;
	readonly string previousUrl = Environment.GetEnvironmentVariable("GALMEZA_SERVER_URL");

	public TestServer()
	{
		Server = new GameServer.GameServer(FreePort(), Path.Combine(AppContext.BaseDirectory, "seed.json"));
		Server.Start();
		Environment.SetEnvironmentVariable("GALMEZA_SERVER_URL", Server.Url);
	}

	public static int FreePort()
	{
		var probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		return port;
	}

	/// <summary>Runs frames until the condition holds, for ten seconds at most.</summary>
	public static bool RunUntil(Func<bool> condition)
	{
		DateTime end = DateTime.Now.AddSeconds(10);
		while (!condition() && DateTime.Now < end)
		{
			Host.RunFrame();
			Thread.Sleep(1);
		}
		return condition();
	}

	public void Dispose()
	{
		Environment.SetEnvironmentVariable("GALMEZA_SERVER_URL", previousUrl);
		Server.Dispose();
	}
}

/// <summary>
/// The quest server's stand-in on a free loopback port, with the client pointed at it.
/// </summary>
public sealed class TestQuestServer : IDisposable
{
	public readonly QuestServer.QuestServer Server;

	public TestQuestServer()
	{
		int port = TestServer.FreePort();
		Server = new QuestServer.QuestServer(port, Path.Combine(AppContext.BaseDirectory, "quests.json"));
		Server.StartAsync().Wait();
		Environment.SetEnvironmentVariable("GALMEZA_QUEST_SERVER", "127.0.0.1:" + port);
	}

	public void Dispose()
	{
		Environment.SetEnvironmentVariable("GALMEZA_QUEST_SERVER", null);
		Server.Dispose();
	}
}
