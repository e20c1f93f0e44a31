/*
 * Runs a repeating coroutine on the BattleManager that, during a quest battle that is not solo,
 * waits about ten seconds, sends any recorded boss damage, and then ends the battle through a
 * callback once the quest is cleared, failed or being judged. SetDamage stores the damage to send,
 * and UpdateQuestInfoNow cuts the current wait short by zeroing the shared countdown. Each pass
 * that finds no quest end starts a new pass, and that pass resets the countdown.
 */
using UnityEngine;
using System.Collections;

namespace Galmeza {
	public class BattleQuestManager {
		public static readonly int MAX_COUNT = 100;//情報取得は10秒間隔
		public static int count { get; protected set; }

		/// <summary>
		/// A value of -1 means there is nothing to send; only values above zero are published, and
		/// the field then returns to -1.
		/// </summary>
		private static int bossDamage = -1;

		public static void SetDamage (int damage) {
			bossDamage = damage;
		}

		public static void UpdateQuestInfoNow () {
			// The waiting loop exits after its current 0.1 s tick, so the update runs within about
			// 0.1 s.
			count = 0;
		}
		
		public static void StartUpdateQuestInfo (System.Action questEndAction) {
			bossDamage = -1;

			SingletonMonoBehaviour<BattleManager>.Instance.StartCoroutine(BattleQuestManager.UpdateQuestInfo(questEndAction));
		}

		static IEnumerator UpdateQuestInfo (System.Action questEndAction) {
			count = MAX_COUNT;

			if (BattleStageManager.info == null) {	//他のタスクでバトルが終了された場合
				yield break;
			}

			if (!BattleStageManager.IsQuest())	{
				yield break;
			}

			if (CooperationQuestManager.IsSoloQuest())	{
				yield break;
			}

			// 100 ticks of 0.1 s each give the ten-second wait.
			while (count > 0) {
				yield return new WaitForSeconds(0.1f);
				count--;
			}

			if (SequenceManager.endCond != SequenceManager.EndCondition.NONE) {
				yield break;
			}

			//更新情報送信
			if (bossDamage > 0) {
				RealTimeQuestManager.PublishBattleAttack(new QuestRoomAttackJson() {bossId = RealTimeQuestManager.SelectBossId(), damage = bossDamage});
				bossDamage = -1;
			}

			if (SequenceManager.endCond != SequenceManager.EndCondition.NONE) {
				yield break;
			}

			//バトル終了
			var showEndText = string.Empty;
			if (RealTimeQuestManager.IsQuestClear())
			{
				showEndText = TextManager.GetExternalConstxtText("QUEST_CLEAR_BATTLE_END_TEXT", "クエストが成功したので、バトルを終了します");
			} else if (RealTimeQuestManager.IsQuestFailed())
			{
				showEndText = TextManager.GetExternalConstxtText("QUEST_FAILED_BATTLE_END_TEXT", "クエスト失敗したので、バトルを終了します");
			} else if (RealTimeQuestManager.IsQuestJudging())
			{
				showEndText = TextManager.GetExternalConstxtText("QUEST_JUDGING_BATTLE_END_TEXT", "クエストが集計中になったので、バトルを終了します");
			}

			if (!string.IsNullOrEmpty(showEndText))
			{
				ChatManager.CreateQuestSystemMessage(showEndText, 0, SystemMessageFlag.SHOW, SystemMessageBoldFlag.CENTER);
				questEndAction();
			}
			else if (SingletonMonoBehaviour<BattleManager>.DoesInstanceExist())
			{ 
				SingletonMonoBehaviour<BattleManager>.Instance.StartCoroutine(BattleQuestManager.UpdateQuestInfo(questEndAction));
			}
		}
	}
}
