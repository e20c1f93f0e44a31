using System.Collections.Generic;
using MessagePack;
using MessagePack.Resolvers;
using MessagePack.Formatters;

namespace Galmeza
{
	/// <summary>
	/// マスターデータクラス.
	/// </summary>
	public class MsgPackData<TSingleton, TMsgPack> where TSingleton : MsgPackData <TSingleton, TMsgPack> where TMsgPack : new()
	{
		/// <summary>
		/// Set only by CreateInstance. It stays null until then, so every derived static lookup
		/// throws before loading.
		/// </summary>
		private static TSingleton instance;
		/// <summary>
		/// Starts empty, so a table whose load failed still returns an empty list rather than null.
		/// </summary>
		protected List<TMsgPack> item = new List<TMsgPack>();

		/// <summary>
		/// Initializes a new instance of the <see cref="MsgPackData{TSingleton, TMsgPack}"/> class.
		/// </summary>
		public MsgPackData()
		{
		}

		/// <summary>
		/// TSingletonのシングルトン
		/// </summary>
		/// <value>The instance.</value>
		public static TSingleton Instance
		{
			get
			{
				return instance;
			}
		}

		/// <summary>
		/// 読み込んだデータ
		/// </summary>
		public List<TMsgPack> Item
		{
			get
			{
				return item;
			}
		}

		/// <summary>
		/// Sentai名前空間以外使用禁止
		/// </summary>
		/// <returns><c>true</c>, if instance was created, <c>false</c> otherwise.</returns>
		/// <param name="key">Key.</param>
		public static bool CreateInstance(EMasterIndex key)
		{
			// Assigned before loading, so Instance is non-null even when Load then returns false.
			instance = Singleton<TSingleton>.Instance;
			if (instance != null) {
				return instance.Load(key);
			}
			return false;
		}

		/// <summary>
		/// データの読み込み
		/// </summary>
		/// <returns><c>true</c>, if was loaded, <c>false</c> otherwise.</returns>
		/// <param name="key">Key.</param>
		public bool Load(EMasterIndex key)
		{
			// The file's MD5 must match before it is deserialised. On a mismatch the current item
			// list is left unchanged and false is returned.
			if (Data.CheckMD5(key)) {
				item = new List<TMsgPack>(Data.MasterLoad(key, new TMsgPack[0]));
			}
			else
			{
				Debug.LogError("失敗:" + LabelAttribute.GetLabel(key) + "ファイルのMD5の値が違います");
				return false;
			}

			return true;
		}
	}
}
