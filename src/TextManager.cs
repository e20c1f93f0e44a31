namespace Galmeza
{
	/// <summary>
	/// 文言の管理を行うクラス
	/// </summary>
	public class TextManager
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="TextManager"/> class.
		/// </summary>
		private TextManager()
		{
		}

		/// <summary>
		/// TextManagerのシングルトン
		/// </summary>
		/// <value>The instance.</value>
		public static TextManager Instance
		{
			get
			{
				return Singleton<TextManager>.Instance;
			}
		}

		/// <summary>
		/// テキスト取得
		/// </summary>
		/// <returns>The text.</returns>
		/// <param name="key">Key.</param>
		/// <param name="defaultValue">Default value.</param>
		public static int GetExternalConstxtText(string key, int defaultValue)
		{
			// A missing key gives defaultValue. A key that is present but holds a value that cannot
			// be parsed throws instead of falling back.
			MExternalConst data = MasterDataExternalConst.GetExternalConstData(key);
			if (data != null) {
				// int.Parse uses the current culture and throws FormatException on non-integer
				// text.
				return int.Parse(data.value);
			}
			return defaultValue;
		}

		/// <summary>
		/// テキスト取得
		/// </summary>
		/// <returns>The text.</returns>
		/// <param name="key">Key.</param>
		/// <param name="defaultValue">Default value.</param>
		public static uint GetExternalConstxtText(string key, uint defaultValue)
		{
			MExternalConst data = MasterDataExternalConst.GetExternalConstData(key);
			if (data != null) {
				// uint.Parse rejects negative values and text that cannot be parsed.
				return uint.Parse(data.value);
			}
			return defaultValue;
		}

		/// <summary>
		/// テキスト取得
		/// </summary>
		/// <returns>The text.</returns>
		/// <param name="key">Key.</param>
		/// <param name="defaultValue">Default value.</param>
		public static float GetExternalConstxtText(string key, float defaultValue)
		{
			MExternalConst data = MasterDataExternalConst.GetExternalConstData(key);
			if (data != null) {
				// The master value always has a decimal point, whatever the device's locale.
				return float.Parse(data.value, System.Globalization.CultureInfo.InvariantCulture);
			}
			return defaultValue;
		}

		/// <summary>
		/// テキスト取得
		/// </summary>
		/// <returns>The text.</returns>
		/// <param name="key">Key.</param>
		/// <param name="defaultText">Default text.</param>
		public static string GetExternalConstxtText(string key, string defaultText)
		{
			MExternalConst data = MasterDataExternalConst.GetExternalConstData(key);
			if (data != null) {
				// Returned exactly as stored, including an empty string.
				return data.value;
			}
			return defaultText;
		}
	}
}
