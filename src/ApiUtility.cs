using System;
using System.Text;

namespace Galmeza
{
	public static class ApiUtility
	{
		/// <summary>
		/// The text's UTF-8 bytes in Base64.
		/// </summary>
		public static string EncodeBase64(string text)
		{
			return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
		}

		public static string DecodeBase64(string base64)
		{
			return Encoding.UTF8.GetString(Convert.FromBase64String(base64));
		}
	}
}
