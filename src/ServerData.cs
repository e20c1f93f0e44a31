using System.Collections.Generic;

namespace Galmeza
{
	/// <summary>
	/// ServerData.
	/// </summary>
	public class ServerData
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ServerData"/> class.
		/// </summary>
		public ServerData()
		{
		}

		/// <summary>
		/// Null until the first record response arrives. Until then, Get returns defaultValue for
		/// every type.
		/// </summary>
		private static Dictionary<string, string> datas = null;

		/// <summary>
		/// タイプに対応したデータを返却
		/// </summary>
		/// <param name="type">Type.</param>
		/// <param name="defaultValue">Default value.</param>
		/// <typeparam name="T">The 1st type parameter.</typeparam>
		public static T Get<T>(string type, T defaultValue)
		{
			if (datas == null) {
				return defaultValue;
			}
			// An unknown type also falls back to defaultValue.
			if (datas.ContainsKey(type)) {
				// Stored values are Base64 of JSON, the reverse of the encoding done in
				// RequestAddDataPack.
				return JsonUtility.DeserializeJson<T>(ApiUtility.DecodeBase64(datas[type]));
			}
			return defaultValue;
		}

		/// <summary>
		/// データサーバから記録を取得するリクエスト
		/// </summary>
		/// <param name="CompleteUpdate">Complete update.</param>
		public static void RequestGetData(System.Action CompleteUpdate)
		{
			// Builds a pack holding only the fetch and starts it. CompleteUpdate is handed to the
			// pack.
			RequestQueuePack triggerPack = Api.CreateReqeustQueuePack(CompleteUpdate, null);
			RequestGetDataPack(triggerPack);
			Api.StartReqeustQueuePack(triggerPack);
		}

		/// <summary>
		/// データサーバから記録を取得する処理
		/// </summary>
		/// <param name="pack">Pack.</param>
		public static void RequestGetDataPack(RequestQueuePack pack)
		{
			ShowUserRecordDto showDto = new ShowUserRecordDto();
			Api.AddReqeustQueueData<UserForm>(pack, showDto, RecordGetUpdate);
		}

		private static void RecordGetUpdate(UserForm userForm)
		{
			// Replaces the whole cache. An empty userInfo gives an empty map, so every Get then
			// returns its default.
			if (!string.IsNullOrEmpty(userForm.userInfo)) {
				datas = JsonUtility.DeserializeJson<Dictionary<string, string>>(userForm.userInfo);
			}
			else
			{
				datas = new Dictionary<string, string>();
			}
		}

		/// <summary>
		/// データを追加するリクエスト
		/// </summary>
		/// <param name="type">Type.</param>
		/// <param name="value">Value.</param>
		public static void RequestAddData(string type, object value, System.Action CompleteUpdate)
		{
			RequestQueuePack triggerPack = Api.CreateReqeustQueuePack(CompleteUpdate, null);
			RequestAddDataPack(triggerPack, type, value);
			Api.StartReqeustQueuePack(triggerPack);
		}


		/// <summary>
		/// データを追加する処理
		/// </summary>
		/// <param name="pack">Pack.</param>
		/// <param name="type">Type.</param>
		/// <param name="value">Value.</param>
		public static void RequestAddDataPack(RequestQueuePack pack, string type, object value)
		{
			AddUserRecordDto addDto = new AddUserRecordDto();
			addDto.type = type;
			// Value is serialised to JSON and then Base64 encoded, matching the decoding in Get.
			addDto.value = ApiUtility.EncodeBase64(JsonUtility.SerializeJson(value, false));
			// The add response goes through RecordGetUpdate as well, so the local cache is
			// replaced by the returned records.
			Api.AddReqeustQueueData<UserForm>(pack, addDto, RecordGetUpdate);
		}
	}
}
