using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using MessagePack;
using MessagePack.Resolvers;
using Newtonsoft.Json;
using UnityEngine;

namespace Galmeza
{
	/// <summary>
	/// The local store under Application.persistentDataPath: values by key in data/KEY.json, and
	/// the master tables in master/, each table as the MessagePack file LABEL.bytes (the label of
	/// its EMasterIndex) checked against the MD5 recorded for it in master/md5.json.
	/// </summary>
	public static class Data
	{
		public enum Key
		{
			USER_LOG,
			RESTART_STATE,
			MASTER_VERSION,
		}

		/// <summary>
		/// The rows carry no keys, so they are read by their field names.
		/// </summary>
		static readonly MessagePackSerializerOptions masterOptions = ContractlessStandardResolver.Options;

		static string DataPath(Key key)
		{
			return Path.Combine(Application.persistentDataPath, "data", key + ".json");
		}

		static string MasterPath(string fileName)
		{
			return Path.Combine(Application.persistentDataPath, "master", fileName);
		}

		/// <summary>
		/// The value saved under key, or defaultValue when nothing is saved.
		/// </summary>
		public static T Load<T>(Key key, T defaultValue)
		{
			string path = DataPath(key);
			if (!File.Exists(path)) {
				return defaultValue;
			}
			return JsonConvert.DeserializeObject<T>(File.ReadAllText(path));
		}

		public static void Save<T>(Key key, T value)
		{
			DirectoryUtility.SafeCreateDirectory(Path.GetDirectoryName(DataPath(key)));
			File.WriteAllText(DataPath(key), JsonConvert.SerializeObject(value));
		}

		/// <summary>
		/// True when the table's file is there and its MD5 is the one recorded for it.
		/// </summary>
		public static bool CheckMD5(EMasterIndex key)
		{
			string label = LabelAttribute.GetLabel(key);
			string path = MasterPath(label + ".bytes");
			string md5List = MasterPath("md5.json");
			if (!File.Exists(path) || !File.Exists(md5List)) {
				return false;
			}
			Dictionary<string, string> md5s = JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(md5List));
			string md5;
			if (!md5s.TryGetValue(label, out md5)) {
				return false;
			}
			return string.Equals(Convert.ToHexString(MD5.HashData(File.ReadAllBytes(path))), md5, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// The rows of the table's file.
		/// </summary>
		public static T[] MasterLoad<T>(EMasterIndex key, T[] rows)
		{
			byte[] bytes = File.ReadAllBytes(MasterPath(LabelAttribute.GetLabel(key) + ".bytes"));
			return MessagePackSerializer.Deserialize<T[]>(bytes, masterOptions);
		}

		/// <summary>
		/// Loads every master table that has a class (MasterData + its label without the leading M),
		/// and the asset list from master/AssetList.json. False when any table failed.
		/// </summary>
		public static bool LoadMaster()
		{
			bool loaded = true;
			foreach (EMasterIndex key in Enum.GetValues(typeof(EMasterIndex))) {
				Type table = Type.GetType("Galmeza.MasterData" + LabelAttribute.GetLabel(key).Substring(1));
				if (table != null) {
					MethodInfo create = table.GetMethod("CreateInstance", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);
					loaded &= (bool)create.Invoke(null, new object[] { key });
				}
			}
			string assetList = MasterPath("AssetList.json");
			if (File.Exists(assetList)) {
				MasterDataAssetList.CreateInstance(File.ReadAllText(assetList));
			}
			return loaded;
		}
	}
}
