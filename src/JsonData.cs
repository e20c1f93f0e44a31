/*
 * A generic base class that holds one singleton per subclass and keeps its data as a TJson object
 * deserialized with Newtonsoft.Json. CreateInstance gets the instance from Singleton<TSingleton>
 * and loads the JSON into it. Load then calls the Convert hook for subclasses.
 */
namespace Galmeza
{
	using UnityEngine;
	using Newtonsoft.Json;

	// データベースのBaseクラスとして使用するデータクラス
	public class JsonData<TSingleton, TJson> where TSingleton : JsonData<TSingleton, TJson> where TJson : new()
	{
		private string serializedJson;
		private static TSingleton instance;	// シングルトンインスタンス

		// このローカルのインスタンス（メモリキャッシュ）から取得する.
		protected TJson item;
		public JsonData()
		{
			// A fresh object, so item is never null before Load.
			this.item = new TJson();
		}

        // シングルトンインスタンス
        public static TSingleton Instance{ get{ return instance; } }

		// このローカルのインスタンス（メモリキャッシュ）から取得する.
		public TJson Item{ get{ return this.item; } }

		// 変換
		protected virtual void Convert(){}

		// シングルトンインスタンスを生成する
		public static void CreateInstance( string json )
		{
			instance = Singleton<TSingleton>.Instance;
			if( instance != null )
			{
				instance.Load(json);
			}
		}

		// JSONテキストの読み込みを行う
		public void Load(string jsonText)
		{
			// Null or empty text leaves the current item, and its cached JSON, unchanged.
			if( !string.IsNullOrEmpty( jsonText ) )
			{
				this.item = JsonConvert.DeserializeObject< TJson >( jsonText );
				this.serializedJson = jsonText;
				this.Convert();
			}
		}

	}
}
