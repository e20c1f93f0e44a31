/*
 * Debug panel for the real-time quest connection. Start creates one button per request, and each
 * button's handler builds a request object and hands it to RealTimeQuestManager. Update rewrites
 * one text box every frame from the manager's current state, and the mode field, set by the slider
 * callback, decides which part of that state is shown. The text builders only read the manager and
 * send nothing. Join and enemy send only once the manager already holds room or boss entries.
 * Replies are only logged, or, for the room list, passed to the quest list window.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Galmeza
{
	/// <summary>
	/// デバッグ用 : リアルタイムクエスト
	/// </summary>
	public class DebugRealTimeQuest : CustomMonoBehaviour
	{
		/// <summary> ウィンドウ </summary>

		[SerializeField] GameObject buttonWindow = null;

		/// <summary> 詳細ウィンドウ </summary>

		[SerializeField] GameObject detaileWindow = null;

		/// <summary> 表示モード選択ウィンドウ </summary>

		[SerializeField] GameObject modeSelectWindow = null;

		/// <summary> クエストリスト </summary>

		[SerializeField] DebugQuestList questListWindow = null;

		/// <summary> 各種リアルタイムクエスト処理ボタンリスト </summary>

		[SerializeField] DebugButtonList debugButtonList = null;

		/// <summary> デバッグテキスト </summary>

		[SerializeField] Text detailText = null;

		/// <summary> 表示モード選択数値設定スライダー </summary>

		[SerializeField] Slider modeSelectSlider = null;

		/// <summary> 表示モード選択数値設定テキスト </summary>

		[SerializeField] Text modeSelectText = null;

		/// <summary>
		/// 表示モード
		/// </summary>
		public enum MODE
		{
			/// <summary>
			/// The values follow slider order: RECEIVE is 0, REWARD is 4 and MAX is 5. The slider
			/// value is cast straight to this enum.
			/// </summary>
			RECEIVE = 0,
			ROOM_DATA,
			USER_DATA,
			BOSS_DATA,
			REWARD,
			/// <summary>
			/// MAX has no text of its own, so selecting it shows the receive text, the same as
			/// RECEIVE.
			/// </summary>
			MAX,
		}

		/// <summary> 現在の表示モード </summary>

		MODE mode = MODE.RECEIVE;

		/// <summary>
		/// Start
		/// </summary>
		private void Start()
		{
			//ボタンを生成
			if(debugButtonList != null)
			{
				// Each label is paired with its handler here.
				debugButtonList.CreateButton("auth",OnPublishAuth);

				debugButtonList.CreateButton("list",OnPublishRoomList);

				debugButtonList.CreateButton("create",OnPublishRoomCreate);

				debugButtonList.CreateButton("join",OnPublishRoomJoin);

				debugButtonList.CreateButton("leave",OnPublishRoomLeave);

				debugButtonList.CreateButton("enemy",OnPublishEnemy);

				debugButtonList.CreateButton("ready",OnPublishReady);

				debugButtonList.CreateButton("unready",OnPublishUnready);

				debugButtonList.CreateButton("start",OnPublishQuestStart);

				debugButtonList.CreateButton("attack",OnPublishBattleAttack);

				debugButtonList.CreateButton("damage",OnPublishBattleDamage);

				debugButtonList.CreateButton("retry",OnPublishRetry);
			}
		}

		/// <summary>
		/// Update
		/// </summary>
		private void Update()
		{
			// Shows the text of the mode the slider selected.
			if(detailText != null)
			{
				// Checks ROOM_DATA, USER_DATA, BOSS_DATA and REWARD in turn, and any other mode
				// falls through to the receive text. The whole string is rebuilt every frame, so
				// it follows the manager's state as it changes.
				detailText.text = mode == MODE.ROOM_DATA ? RoomDataText() : mode == MODE.USER_DATA ? UserDataText()
					: mode == MODE.BOSS_DATA ? BossDataText() : mode == MODE.REWARD ? RewardDataText() : ReceiveDataText();
			}
		}

		/// <summary>
		/// サーバーに認証情報を送信する
		///
		/// クライアントが認証情報を取得する際に使用する
		/// </summary>
		public void OnPublishAuth()
		{
			// The reply is only logged; its data is not read here.
			Action<QuestAuthData> onReceiveCallback = (data) =>
			{
				Log("ReceiveAuth");
			};
			// Errors get an empty handler, so a failed auth writes no log from this panel.
			Action onErrorCallback = () =>
			{
			};

			// 送受信データ作成
            QuestAuthJson requestJson = new QuestAuthJson
            {
                password = string.Empty,
                appversion = UniVersionManager.GetVersion(),
                msversion = Data.Load<int>(Data.Key.MASTER_VERSION,-1),
            };

            // The request carries an empty password, the app version, and the master version read
            // through Data.Load with -1 passed as its default argument.
            RealTimeQuestManager.PublishAuth(requestJson, onReceiveCallback, onErrorCallback);
		}

		/// <summary>
		/// サーバーにクエスト情報を送信する
		///
		/// クライアントが部屋一覧情報を取得する際に使用する
		/// </summary>
		public void OnPublishRoomList()
		{
			Action<QuestListData> onReceiveCallback = (data) =>
			{
				// The list window is optional; without it the reply is still logged.
				if(questListWindow != null)
				{
					//クエストリスト更新
					questListWindow.Open(data.receiveJson);
				}
				Log("ReceiveList");
			};

            // 送受信データ作成
            QuestListJson questJson = new QuestListJson();
            
            // The request body is empty, and null is passed for the error callback.
            RealTimeQuestManager.PublishRoomList(questJson, onReceiveCallback, null);
		}

		/// <summary>
		/// サーバーにクエスト作成情報を送信する
		///
		/// クライアントが部屋作成リクエストを要求する際に使用する
		/// </summary>
		public void OnPublishRoomCreate()
		{
			Action<QuestCreateData> onReceiveCallback = (data) =>
			{
				Log("ReceiveCreate");
			};
			QuestCreateJson createJson = new QuestCreateJson();
        	// Creates the room from a fresh QuestCreateJson, so every field keeps its default, and
        	// passes null for the error callback.
        	RealTimeQuestManager.PublishRoomCreate(createJson, onReceiveCallback, null);
		}

		/// <summary>
		/// サーバーにクエスト参加情報を送信する
		///
		/// クライアントが部屋参加リクエストを要求する際に使用する
		/// </summary>
		public void OnPublishRoomJoin()
		{
			// Joins the first room the list shows; nothing is sent before a list with a room came.
			if(RealTimeQuestManager.RoomList != null && RealTimeQuestManager.RoomList.Length > 0)
			{
				// With three rooms listed, only the roomKey of RoomList[0] is sent; the other
				// rooms cannot be chosen from this panel. No callbacks are passed.
				RealTimeQuestManager.PublishRoomJoin(new QuestJoinJson
				{
					roomKey = RealTimeQuestManager.RoomList[0].roomKey,
				});
			}
		}

		/// <summary>
		/// サーバーにクエスト退出情報を送信する
		///
		/// クライアントが部屋退出リクエストを要求する際に使用する
		/// </summary>
		public void OnPublishRoomLeave()
		{
			// Sends an empty leave request; no room key is set here.
			RealTimeQuestManager.PublishRoomLeave(new QuestLeaveJson());
		}

		/// <summary>
		/// サーバーにクエストエネミー取得情報を送信する
		///
		/// クエスト開始前にエネミー取得する際に使用する
		/// </summary>
		public void OnPublishEnemy()
		{
			// Chooses the room's first boss; nothing is sent outside a room.
			if(RealTimeQuestManager.RoomBossJson != null && RealTimeQuestManager.RoomBossJson.Length > 0)
			{
				// Only the first boss's id is sent, even when the room lists several bosses.
				RealTimeQuestManager.PublishEnemy(new QuestEnemyJson
				{
					bossId = RealTimeQuestManager.RoomBossJson[0].bossId,
				});
			}
		}

		/// <summary>
		/// サーバーにクエスト準備OK情報を送信する
		///
		/// クライアントが部屋準備OKリクエストを要求する際に使用する
		/// </summary>
		public void OnPublishReady()
		{
			QuestReadyJson readyJson = new QuestReadyJson();
			// Ready sends an empty body and registers no callbacks.
			RealTimeQuestManager.PublishReady(readyJson);
		}

		/// <summary>
		/// サーバーにクエスト準備取消情報を送信する
		///
		/// クライアントが部屋準備取消リクエストを要求する際に使用する
		/// </summary>
		public void OnPublishUnready()
		{
			QuestUnreadyJson unreadyJson = new QuestUnreadyJson();
			// Unready is the counterpart of ready and is sent the same way, with an empty body and
			// no callbacks.
			RealTimeQuestManager.PublishUnready(unreadyJson);
		}

		/// <summary>
		/// サーバーにクエスト開始情報を送信する
		///
		/// ルームオーナーのみクエスト開始リクエストを要求する際に使用する
		/// </summary>
		public void OnPublishQuestStart()
		{
			QuestBattleStartJson startJson = new QuestBattleStartJson();
			// The start request carries no fields, and nothing here checks whether this client may
			// start.
			RealTimeQuestManager.PublishBattleStart(startJson);
		}

		/// <summary>
		/// サーバーにクエスト攻撃情報を送信する
		///
		/// クエストゲーム中に攻撃した際にリクエストを要求する
		/// </summary>
		public void OnPublishBattleAttack()
		{
			// The boss id comes from the manager's SelectBossId, and the damage is a fixed 100000
			// on every press.
			RealTimeQuestManager.PublishBattleAttack(new QuestRoomAttackJson
			{
				bossId = RealTimeQuestManager.SelectBossId(),
				damage = 100000,
			});
		}
		/// <summary>
		/// サーバーにクエスト被ダメージ情報を送信する
		///
		/// クエストゲーム中にダメージを受けた際にリクエストを要求する
		/// </summary>
		public void OnPublishBattleDamage()
		{
			// Uses the same boss selection and the same fixed 100000 as the attack, but sends it
			// as a damage request instead.
			RealTimeQuestManager.PublishBattleDamage(new QuestRoomDamageJson
			{
				bossId = RealTimeQuestManager.SelectBossId(),
				damage = 100000,
			});
		}

		/// <summary>
		/// サーバーにクエストリトライ情報を送信する
		///
		/// リトライ先のルームを立てた際に、リクエストを要求する
		/// </summary>
		public void OnPublishRetry()
		{
			// Retry is sent with an empty QuestRetryJson and no callbacks.
			RealTimeQuestManager.PublishRetry(new QuestRetryJson());
		}

		/// <summary>
		/// 受信データテキストを返す
		/// </summary>
		/// <returns></returns>
		public string ReceiveDataText()
		{
			// Builds one labelled line per value: the connection status first, then the counts of
			// the room list, the room JSON list, the room's users and bosses, and each reply list.
			var textBuilder = new System.Text.StringBuilder();

			//取得データ

			textBuilder.Append("Status : ");
			textBuilder.AppendLine(RealTimeQuestManager.Status.ToString());

			// RoomList is counted only when present; before a list exists the whole line is left
			// out rather than showing 0.
			if(RealTimeQuestManager.RoomList != null)
			{
				textBuilder.Append("RoomList : ");
				textBuilder.AppendLine(RealTimeQuestManager.RoomList.Length.ToString());
			}

			textBuilder.Append("RoomJsonList : ");
			textBuilder.AppendLine(RealTimeQuestManager.RoomJsonList.Count.ToString());

			// The user and boss lines need both the room and its array; if either is missing, that
			// line is skipped.
			if(RealTimeQuestManager.RoomJson != null)
			{
				if(RealTimeQuestManager.RoomJson.users != null)
				{
					textBuilder.Append("RoomUsers : ");
					textBuilder.AppendLine(RealTimeQuestManager.RoomJson.users.Length.ToString());
				}
				if(RealTimeQuestManager.RoomJson.bosses != null)
				{
					textBuilder.Append("RoomBoss : ");
					textBuilder.AppendLine(RealTimeQuestManager.RoomJson.bosses.Length.ToString());
				}
			}

			// These counts are read with no null check, so each list must exist whenever the panel
			// updates.
			textBuilder.Append("AuthDataList : ");
			textBuilder.AppendLine(RealTimeQuestManager.AuthDataList.Count.ToString());

			textBuilder.Append("RoomListDataList : ");
			textBuilder.AppendLine(RealTimeQuestManager.RoomListDataList.Count.ToString());

			textBuilder.Append("CreateDataList : ");
			textBuilder.AppendLine(RealTimeQuestManager.CreateDataList.Count.ToString());

			textBuilder.Append("JoinDataList : ");
			textBuilder.AppendLine(RealTimeQuestManager.JoinDataList.Count.ToString());

			textBuilder.Append("LeaveDataList : ");
			textBuilder.AppendLine(RealTimeQuestManager.LeaveDataList.Count.ToString());

			textBuilder.Append("EnemyDataList : ");
			textBuilder.AppendLine(RealTimeQuestManager.EnemyDataList.Count.ToString());

			textBuilder.Append("ReadyDataList : ");
			textBuilder.AppendLine(RealTimeQuestManager.ReadyDataList.Count.ToString());

			textBuilder.Append("UnreadyDataList : ");
			textBuilder.AppendLine(RealTimeQuestManager.UnreadyDataList.Count.ToString());

			textBuilder.Append("StartDataList : ");
			textBuilder.AppendLine(RealTimeQuestManager.StartDataList.Count.ToString());

			textBuilder.Append("RetryDataList : ");
			textBuilder.AppendLine(RealTimeQuestManager.RetryDataList.Count.ToString());

			textBuilder.Append("DamageViewCount : ");
			for(int i = 0;i < RealTimeQuestManager.DamageViewCount.Length;i++)
			{
				// Every entry is followed by ", ", including the last one. For example, [3, 0]
				// gives "DamageViewCount : 3, 0, ".
				textBuilder.Append(RealTimeQuestManager.DamageViewCount[i]);
				textBuilder.Append(", ");
			}
			// Ends the values line; an empty array leaves only the label on it.
			textBuilder.AppendLine(string.Empty);
			return textBuilder.ToString();
		}

		/// <summary>
		/// ルームデータテキストを返す
		/// </summary>
		/// <returns></returns>
		public string RoomDataText()
		{
			// Without a play room the label is followed by "null" on the same line. With one, the
			// label ends its own line and each room field gets a line of its own.
			var textBuilder = new System.Text.StringBuilder();
			//取得データ(ルーム)
			textBuilder.Append("PlayRoom : ");

			if(RealTimeQuestManager.PlayRoomJson != null)
			{
				textBuilder.AppendLine(string.Empty);

				textBuilder.Append("roomKey : ");
				textBuilder.AppendLine(RealTimeQuestManager.PlayRoomJson.roomKey);

				textBuilder.Append("questId : ");
				textBuilder.AppendLine(RealTimeQuestManager.PlayRoomJson.questId.ToString());

				textBuilder.Append("name : ");
				textBuilder.AppendLine(RealTimeQuestManager.PlayRoomJson.name);

				textBuilder.Append("description : ");
				textBuilder.AppendLine(RealTimeQuestManager.PlayRoomJson.description);

				textBuilder.Append("mode : ");
				textBuilder.AppendLine(RealTimeQuestManager.PlayRoomJson.mode.ToString());

				textBuilder.Append("limitMsTime : ");
				textBuilder.AppendLine(RealTimeQuestManager.PlayRoomJson.limitMsTime.ToString());

				textBuilder.Append("playMax : ");
				textBuilder.AppendLine(RealTimeQuestManager.PlayRoomJson.playMax.ToString());

				textBuilder.Append("status : ");
				// status and clear are stored as numbers and cast to the manager's enums so their
				// names are shown. A number with no matching member prints as the number itself.
				textBuilder.AppendLine(((RealTimeQuestManager.ROOM_STATUS)RealTimeQuestManager.PlayRoomJson.status).ToString());

				textBuilder.Append("clear : ");
				textBuilder.AppendLine(((RealTimeQuestManager.CLEAR_STATUS)RealTimeQuestManager.PlayRoomJson.clear).ToString());

				textBuilder.Append("chatId : ");
				textBuilder.AppendLine(RealTimeQuestManager.PlayRoomJson.chatId);
			}
			else
			{
				textBuilder.AppendLine("null");
			}

			return textBuilder.ToString();
		}

		/// <summary>
		/// ユーザーデータテキストを返す
		/// </summary>
		/// <returns></returns>
		public string UserDataText()
		{
			// Prints the user count after the label, then one block per user headed "User[i]".
			var textBuilder = new System.Text.StringBuilder();
			//取得データ(ユーザー)
			textBuilder.Append("User : ");

			if(RealTimeQuestManager.RoomUserJson != null)
			{
				textBuilder.AppendLine(RealTimeQuestManager.RoomUserJson.Length.ToString());

				for(int i = 0;i < RealTimeQuestManager.RoomUserJson.Length;i++)
				{
					textBuilder.Append("User[");
					textBuilder.Append(i);
					textBuilder.AppendLine("]");

					textBuilder.Append("friendCode : ");
					textBuilder.AppendLine(RealTimeQuestManager.RoomUserJson[i].friendCode);

					textBuilder.Append("name : ");
					textBuilder.AppendLine(RealTimeQuestManager.RoomUserJson[i].name);

					textBuilder.Append("status : ");
					// status is cast to the STATUS enum so its name is shown instead of the
					// number.
					textBuilder.AppendLine(((RealTimeQuestManager.STATUS)RealTimeQuestManager.RoomUserJson[i].status).ToString());	

					textBuilder.Append("prepare : ");
					textBuilder.AppendLine(RealTimeQuestManager.RoomUserJson[i].prepare.ToString());	

					textBuilder.Append("bossId : ");
					textBuilder.AppendLine(RealTimeQuestManager.RoomUserJson[i].bossId.ToString());	

					textBuilder.Append("point : ");
					textBuilder.AppendLine(RealTimeQuestManager.RoomUserJson[i].point.ToString());	

					textBuilder.Append("playNum : ");
					textBuilder.AppendLine(RealTimeQuestManager.RoomUserJson[i].playNum.ToString());	

					textBuilder.Append("index : ");
					textBuilder.AppendLine(RealTimeQuestManager.RoomUserJson[i].index.ToString());	

					textBuilder.Append("bonus : ");
					// A null bonus array prints "null" on the bonus line. Otherwise each entry
					// prints title, userValue and needValue, and a blank line follows.
					if(RealTimeQuestManager.RoomUserJson[i].bonus != null)
					{
						textBuilder.AppendLine(string.Empty);

						for(int ii = 0;ii < RealTimeQuestManager.RoomUserJson[i].bonus.Length;ii++)
						{
							textBuilder.Append("->title : ");
							textBuilder.AppendLine(RealTimeQuestManager.RoomUserJson[i].bonus[ii].title);	

							textBuilder.Append("->userValue : ");
							textBuilder.AppendLine(RealTimeQuestManager.RoomUserJson[i].bonus[ii].userValue.ToString());	

							textBuilder.Append("->needValue : ");
							textBuilder.AppendLine(RealTimeQuestManager.RoomUserJson[i].bonus[ii].needValue.ToString());	
						}

						// This blank line closes the user's bonus entries. An empty array
						// therefore gives "bonus : " followed by two line breaks.
						textBuilder.AppendLine(string.Empty);
					}
					else
					{
						textBuilder.AppendLine("null");
					}
				}
			}
			else
			{
				textBuilder.AppendLine("null");
			}

			return textBuilder.ToString();
		}

		/// <summary>
		/// ボステキストを返す
		/// </summary>
		/// <returns></returns>
		public string BossDataText()
		{
			// Uses the same layout as the user text: the count after the label, then one "Boss[i]"
			// block per boss.
			var textBuilder = new System.Text.StringBuilder();

			//取得データ(ボス)
			textBuilder.Append("Boss : ");

			if(RealTimeQuestManager.RoomBossJson != null)
			{
				textBuilder.AppendLine(RealTimeQuestManager.RoomBossJson.Length.ToString());

				for(int i = 0;i < RealTimeQuestManager.RoomBossJson.Length;i++)
				{
					textBuilder.Append("Boss[");
					textBuilder.Append(i);
					textBuilder.AppendLine("]");

					textBuilder.Append("bossId : ");
					textBuilder.AppendLine(RealTimeQuestManager.RoomBossJson[i].bossId.ToString());

					textBuilder.Append("name : ");
					textBuilder.AppendLine(RealTimeQuestManager.RoomBossJson[i].name);

					textBuilder.Append("hpMax : ");
					textBuilder.AppendLine(RealTimeQuestManager.RoomBossJson[i].hpMax.ToString());

					textBuilder.Append("hp : ");
					textBuilder.AppendLine(RealTimeQuestManager.RoomBossJson[i].hp.ToString());	

					textBuilder.Append("status : ");
					textBuilder.AppendLine(RealTimeQuestManager.RoomBossJson[i].status.ToString());	

					textBuilder.Append("boss : ");
					textBuilder.AppendLine(RealTimeQuestManager.RoomBossJson[i].boss.ToString());	

					textBuilder.Append("sids : ");
					// sids are printed on one line, each followed by ", "; a null array prints
					// "null" instead.
					if(RealTimeQuestManager.RoomBossJson[i].sids != null)
					{
						for(int ii = 0;ii < RealTimeQuestManager.RoomBossJson[i].sids.Length;ii++)
						{
							textBuilder.Append(RealTimeQuestManager.RoomBossJson[i].sids[ii]);
							textBuilder.Append(", ");
						}

						textBuilder.AppendLine(string.Empty);
					}
					else
					{
						textBuilder.AppendLine("null");
					}

					textBuilder.Append("damages : ");
					// Each damage entry prints its value, before and after on separate lines, and
					// a blank line follows the last entry.
					if(RealTimeQuestManager.RoomBossJson[i].damages != null)
					{
						textBuilder.AppendLine(string.Empty);

						for(int ii = 0;ii < RealTimeQuestManager.RoomBossJson[i].damages.Length;ii++)
						{
							textBuilder.Append("->value : ");
							textBuilder.AppendLine(RealTimeQuestManager.RoomBossJson[i].damages[ii].value.ToString());	

							textBuilder.Append("->before : ");
							textBuilder.AppendLine(RealTimeQuestManager.RoomBossJson[i].damages[ii].before.ToString());	

							textBuilder.Append("->after : ");
							textBuilder.AppendLine(RealTimeQuestManager.RoomBossJson[i].damages[ii].after.ToString());	
						}

						textBuilder.AppendLine(string.Empty);
					}
					else
					{
						textBuilder.AppendLine("null");
					}					
				}
			}
			else
			{
				textBuilder.AppendLine("null");
			}

			return textBuilder.ToString();
		}

		/// <summary>
		/// 報酬テキストを返す
		/// </summary>
		/// <returns></returns>
		public string RewardDataText()
		{
			var textBuilder = new System.Text.StringBuilder();
			//取得データ(報酬)
			textBuilder.Append("Reward : ");

			// QuestBonusList is a List, so Count is used here. Each entry prints its player
			// fields, then its four bonus lists through WriteBonusList.
			if(RealTimeQuestManager.QuestBonusList != null)
			{
				textBuilder.AppendLine(RealTimeQuestManager.QuestBonusList.Count.ToString());

				for(int i = 0;i < RealTimeQuestManager.QuestBonusList.Count;i++)
				{
					textBuilder.Append("Reward[");
					textBuilder.Append(i);
					textBuilder.AppendLine("]");

					textBuilder.Append("friendId : ");
					textBuilder.AppendLine(RealTimeQuestManager.QuestBonusList[i].friendId.ToString());

					textBuilder.Append("name : ");
					textBuilder.AppendLine(RealTimeQuestManager.QuestBonusList[i].name.ToString());

					textBuilder.Append("rank : ");
					textBuilder.AppendLine(RealTimeQuestManager.QuestBonusList[i].rank.ToString());	

					textBuilder.Append("index : ");
					textBuilder.AppendLine(RealTimeQuestManager.QuestBonusList[i].index.ToString());	

					textBuilder.Append("cid : ");
					textBuilder.AppendLine(RealTimeQuestManager.QuestBonusList[i].cid.ToString());	

					textBuilder.Append("level : ");
					textBuilder.AppendLine(RealTimeQuestManager.QuestBonusList[i].level.ToString());	

					textBuilder.Append("listClearBonusDto : ");
					// Each label is written with Append and no line break, so WriteBonusList puts
					// the count or "null" on the same line.
					WriteBonusList(textBuilder,RealTimeQuestManager.QuestBonusList[i].listClearBonusDto);

					textBuilder.Append("listDamageBonusDto : ");
					WriteBonusList(textBuilder,RealTimeQuestManager.QuestBonusList[i].listDamageBonusDto);

					textBuilder.Append("listAllDamageBonusDto : ");
					WriteBonusList(textBuilder,RealTimeQuestManager.QuestBonusList[i].listAllDamageBonusDto);

					textBuilder.Append("listSpecialBonusDto : ");
					WriteBonusList(textBuilder,RealTimeQuestManager.QuestBonusList[i].listSpecialBonusDto);
				}
			}
			else
			{
				textBuilder.AppendLine("null");
			}

			return textBuilder.ToString();
		}

		/// <summary>
		/// ボーナスリストを書き込む
		/// </summary>
		/// <param name="sb"></param>
		/// <param name="list"></param>
		private void WriteBonusList(System.Text.StringBuilder sb,List<BonusDto> list)
		{
			// Writes the list's count on the caller's label line, then five fields per bonus, then
			// a blank line. For example, two bonuses give "2", ten field lines and one empty line.
			if(list != null)
			{
				var listLength = list.Count;

				sb.AppendLine(listLength.ToString());

				for(int i = 0;i < listLength;i++)
				{
					sb.Append("->type : ");
					sb.AppendLine(list[i].type.ToString());

					sb.Append("->id : ");
					sb.AppendLine(list[i].id.ToString());

					sb.Append("->quantity : ");
					sb.AppendLine(list[i].quantity.ToString());

					sb.Append("->rarity : ");
					sb.AppendLine(list[i].rarity.ToString());

					sb.Append("->boost : ");
					sb.AppendLine(list[i].boost.ToString());
				}

				sb.AppendLine(string.Empty);
			}
			else
			{
				// A null list prints "null" with no blank line after it. An empty list prints "0"
				// and then a blank line.
				sb.AppendLine("null");
			}
		}

		/// <summary>
		/// モード選択の数値設定時のコールバック
		/// </summary>
		public void OnModeSelectValueChange()
		{
			if(modeSelectSlider != null)
			{
				// The slider value is truncated, so 2.7 becomes 2, which is USER_DATA. Values of 5
				// or more match no case in Update and show the receive text.
				mode = (MODE)(int)modeSelectSlider.value;
			}
		}

		/// <summary>
		/// ログ
		/// </summary>
		/// <param name="text"></param>
		private static void Log(string text)
		{
			var textBuilder = new System.Text.StringBuilder();
			
			textBuilder.Append("[DebugRealTimeQuest] ");
			textBuilder.Append(text);
			
			// Every message is prefixed with "[DebugRealTimeQuest] " so these logs can be told
			// apart in the Unity console.
			Debug.Log(textBuilder.ToString());
		}
	}
}
