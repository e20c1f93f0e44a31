using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using MessagePack;
using MessagePack.Resolvers;
using Newtonsoft.Json;

/// <summary>
/// A temporary persistentDataPath for one test, and master files written into it as the game
/// ships them: master/LABEL.bytes in MessagePack, with their MD5 in master/md5.json.
/// </summary>
public sealed class TestData : IDisposable
{
	public readonly string Root = Path.Combine(Path.GetTempPath(), "galmeza-" + Guid.NewGuid().ToString("N"));
	readonly Dictionary<string, string> md5s = new Dictionary<string, string>();

	public TestData()
	{
		Directory.CreateDirectory(Path.Combine(Root, "master"));
		Environment.SetEnvironmentVariable("GALMEZA_DATA_PATH", Root);
	}

	/// <summary>The sample master files that ship with the example.</summary>
	public TestData Sample()
	{
		foreach (string file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "../../../../example/data/master")))
		{
			File.Copy(file, Path.Combine(Root, "master", Path.GetFileName(file)), true);
		}
		foreach (var md5 in JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(Path.Combine(Root, "master", "md5.json"))))
		{
			md5s[md5.Key] = md5.Value;
		}
		return this;
	}

	public TestData Master<T>(string label, params T[] rows)
	{
		byte[] bytes = MessagePackSerializer.Serialize(rows, ContractlessStandardResolver.Options);
		File.WriteAllBytes(Path.Combine(Root, "master", label + ".bytes"), bytes);
		md5s[label] = Convert.ToHexString(MD5.HashData(bytes));
		File.WriteAllText(Path.Combine(Root, "master", "md5.json"), JsonConvert.SerializeObject(md5s));
		return this;
	}

	public void Dispose()
	{
		Environment.SetEnvironmentVariable("GALMEZA_DATA_PATH", null);
		Directory.Delete(Root, true);
	}
}
