/*
 * Keeps a newline-separated client log in Data under USER_LOG, sends it to the server through an
 * Api request queue and clears it once the response arrives. Each entry is "place,timestamp", and
 * only the latest 501 lines are kept.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
namespace Galmeza
{
	// ログ管理クラス
	public class LogManager
	{

		/// <summary>
		/// ログを保存
		/// </summary>
		/// <param name="place">ログ</param>
		public static void saveLog( string place )
		{
			// Null or empty entries are ignored, so no blank lines are written.
			if( place == null || place == string.Empty ){ return; }

			string saveLog = Data.Load<string>( Data.Key.USER_LOG, string.Empty );

			if( saveLog == string.Empty )
			{
				saveLog += place + "," + DateTime.Now;
			}
			else
			{
				saveLog += "\n" + place + "," + DateTime.Now;
			}

			// 500行制限
			while( TextUtility.CountChar( saveLog, '\n' ) > 500 )
			{
				int index = saveLog.IndexOf( '\n' ) + 1;
				saveLog = saveLog.Remove( 0, index );
			}

			Data.Save<string>( Data.Key.USER_LOG, saveLog );
		}

		/// <summary>
		/// ログをリセット
		/// </summary>
		public static void resetLog()
		{
			Data.Save<string>( Data.Key.USER_LOG, string.Empty );
		}

		/// <summary>
		/// ログ取得
		/// </summary>
		public static string getLog()
		{
			return Data.Load<string>( Data.Key.USER_LOG, string.Empty );
		}

        /// <summary>
        /// サーバにログを送るリクエスト
        /// </summary>
        /// <param name="pack">Pack.</param>
        public static void RequestLog( RequestQueuePack pack )
        {
            RegistClientLogDto dto = new RegistClientLogDto();
            dto.clientLog = getLog();
            
            // ClientLogUpdate is the completion callback, so the stored log is only cleared after
            // the request has finished.
            Api.AddReqeustQueueData<UserForm>( pack, dto, ClientLogUpdate );
        }

        /// <summary>
        /// ログ送信完了
        /// </summary>
        /// <param name="userForm">User form.</param>
        public static void ClientLogUpdate( UserForm userForm )
        {
            resetLog();
        }

	}
}
