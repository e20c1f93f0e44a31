using UnityEngine;

namespace Galmeza
{
	/// <summary>
	/// Debug.cs
	/// </summary>
	public class Debug : MonoBehaviour
	{
		/// <summary>
		/// Off by default. It gates Log, LogWarning and the two-argument LogError. The one-argument
		/// LogError, LogException and Break always pass through.
		/// </summary>
		public static bool isLog = false;
		/// <summary>
		/// デバッグビルドかを取得
		/// </summary>
		/// <value><c>true</c> if is debug build; otherwise, <c>false</c>.</value>
		public static bool isDebugBuild
		{
			get
			{
				// Reflects Unity's development build flag and does not depend on isLog.
				return UnityEngine.Debug.isDebugBuild;
			}
		}

		/// <summary>
		/// ログ表示
		/// </summary>
		/// <param name="message">Message.</param>
		public static void Log(object message)
		{
			// Skipped entirely when isLog is false, including the formatting done by Unity.
			if ( isLog )
			{
				UnityEngine.Debug.Log (message);
			}
		}

		/// <summary>
		/// ログ表示
		/// </summary>
		/// <param name="message">Message.</param>
		/// <param name="context">Context.</param>
		public static void Log(object message, UnityEngine.Object context)
		{
			if ( isLog )
			{
				UnityEngine.Debug.Log (message,context);
			}
		}

		/// <summary>
		/// ワーニング表示
		/// </summary>
		/// <param name="message">Message.</param>
		public static void LogWarning(object message)
		{
			if ( isLog )
			{
				UnityEngine.Debug.LogWarning (message);
			}
		}

		/// <summary>
		/// ワーニング表示
		/// </summary>
		/// <param name="message">Message.</param>
		/// <param name="context">Context.</param>
		public static void LogWarning(object message, UnityEngine.Object context)
		{
			if ( isLog )
			{
				UnityEngine.Debug.LogWarning (message,context);
			}
		}

		/// <summary>
		/// エラー表示
		/// </summary>
		/// <param name="message">Message.</param>
		public static void LogError(object message)
		{
			// Not gated by isLog, so errors without a context object are always reported.
			UnityEngine.Debug.LogError (message);
		}

		/// <summary>
		/// エラー表示
		/// </summary>
		/// <param name="message">Message.</param>
		/// <param name="context">Context.</param>
		public static void LogError(object message, UnityEngine.Object context)
		{
			// Unlike the one-argument form, this one is suppressed when isLog is false.
			if ( isLog )
			{
				UnityEngine.Debug.LogError (message,context);
			}
		}

		/// <summary>
		/// 例外表示
		/// </summary>
		/// <param name="exception">Exception.</param>
		public static void LogException(System.Exception exception)
		{
			// Always forwarded, whatever isLog holds.
			UnityEngine.Debug.LogException (exception);
		}

		/// <summary>
		/// アサート
		/// </summary>
		/// <param name="condition">If set to <c>true</c> condition.</param>
		public static void Assert(bool condition)
		{
		}

		/// <summary>
		/// アサート
		/// </summary>
		/// <param name="condition">If set to <c>true</c> condition.</param>
		/// <param name="message">Message.</param>
		public static void Assert(bool condition, object message)
		{
		}

		/// <summary>
		/// ブレイク
		/// </summary>
		public static void Break()
		{
			// Pauses the editor; it is forwarded regardless of isLog.
			UnityEngine.Debug.Break ();
		}
	}
}
