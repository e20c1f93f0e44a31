using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace Galmeza
{
	/// <summary>
	/// The record of the battle under way by key (such as CLEAR_TIME in seconds, DAMAGE_BOSS),
	/// sent to the server with its end as JSON.
	/// </summary>
	public static class BattleRecordManager
	{
		static readonly Dictionary<string, object> records = new Dictionary<string, object>();

		public static void Save(string key, object value)
		{
			records[key] = value;
		}

		/// <summary>
		/// The value recorded under key as T, or defaultValue when none is.
		/// </summary>
		public static T Load<T>(string key, T defaultValue)
		{
			object value;
			return records.TryGetValue(key, out value) ? JToken.FromObject(value).ToObject<T>() : defaultValue;
		}

		/// <summary>
		/// Forgets the records, so a new battle sends only its own.
		/// </summary>
		public static void Clear()
		{
			records.Clear();
		}

		public static string ToJson()
		{
			return JsonUtility.SerializeJson(records, false);
		}
	}
}
