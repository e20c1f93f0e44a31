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
		var probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		Server = new GameServer.GameServer(port, Path.Combine(AppContext.BaseDirectory, "seed.json"));
		Server.Start();
		Environment.SetEnvironmentVariable("GALMEZA_SERVER_URL", Server.Url);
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
