/*
 * Fills one stage entry in a list with the title, the cost icon and amount, a new marker, the
 * clear state and time, and a reward button callback. Initialize is a coroutine, so it must be
 * started and driven by a MonoBehaviour. It waits for the icon asset to load before it reads saved
 * and clear data. The new marker can be changed later through SetNewFlag.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Collections;

namespace Galmeza {
	public class StageButtonData : CustomMonoBehaviour {
		[SerializeField]
		private Text stageTitleText;

		[SerializeField]
		private GameObject clearIconObject;
		[SerializeField]
		private GameObject newIconObject;

		[SerializeField]
		private Button rewardButton;

		[SerializeField]
		private Text clearText;
		[SerializeField]
		private Text clearTime;
		[SerializeField]
		private Image costIcon;
		[SerializeField]
		private Text Energy;


		public IEnumerator Initialize (MStage stage, System.Action<MStage> onRewardEvent) {
			string stageName = string.Empty;
			if (stage != null) {
				stageName = stage.name;
			}

			if (stageTitleText != null) {
				stageTitleText.text = stageName;
			}

			//消費アイテム読み込みの取得
			var info = JsonUtility.DeserializeJson<ConsumeInfo> (stage.consumeInfo);

			List<string> pathList = new List<string> ();
			string assetPath = string.Empty;

			// A stage that costs energy shows the energy amount with ITEM icon 1; otherwise the
			// amount and the icon id come from the deserialized consume info.
			if (stage.energy > 0) {
				//エネルギー設定
				Energy.text = stage.energy.ToString ();

				assetPath = IconManager.smallIconTextureAssetPath ("ITEM", 1);
				pathList.Add (assetPath);
			} else {
				Energy.text = info.quantity.ToString ();
				//アイテム
				assetPath = IconManager.smallIconTextureAssetPath ("ITEM", info.iid);
				pathList.Add (assetPath);
			}

			//アイコンロード
			yield return ResourceManager.LoadAssets (pathList.ToArray (), () => {
				costIcon.sprite = IconManager.GetItemIcon (assetPath);

			});

			// The default of -1 stands for no stored entry, so the stage counts as new unless the
			// stored value equals its own id.
			int storedStageId = ServerData.Get<int> ("stageid_" + stage.stageId, -1);
			bool newFlag = ( !(storedStageId == stage.stageId) );
			newIconObject.SetActive (newFlag);

			//桐箱ステージかどうか
			bool isKirisark = stage.stageId > 3000000 && stage.stageId < 4000000;
			int quantity = WarsManager.DefeatQuantity (stage.stageId);

			//クリア済み
			if (WarsManager.IsClear (stage.stageId)) {
				clearIconObject.SetActive (true);

				//クリア時間取得
				long clearTimeMs = WarsManager.ClearTime (stage.stageId);
				// A time of zero or less means no time was recorded, so a placeholder is shown in
				// grey.
				if (clearTimeMs > 0) {
					//クリア時間データあり
					if (isKirisark) {
						clearTime.text = duration (clearTimeMs) + " / " + quantity + "体";
					} else {
						clearTime.text = duration (clearTimeMs);
					}
					clearText.color = new Color (1f, 1f, 1f);
					clearTime.color = new Color (1f, 1f, 1f);
				} else {
					//クリア時間データなし（ver1.6.2以前のクリアデータ）
					if (isKirisark) {
						// A negative defeat count is shown as 0.
						clearTime.text = "--:--:-- / " + (quantity > -1 ? quantity.ToString () : "0") + "体";
					} else {
						clearTime.text = "--:--:--";
					}
					clearText.color = new Color (146f / 255f, 146f / 255f, 146f / 255f);
					clearTime.color = new Color (146f / 255f, 146f / 255f, 146f / 255f);
				}
			} else {
				//クリアしていない
				clearIconObject.SetActive (false);
				if (isKirisark) {
					clearTime.text = "--:--:-- / " + (quantity > -1 ? quantity.ToString () : "0") + "体";
				} else {
					clearTime.text = "--:--:--";
				}
				clearText.color = new Color (146f / 255f, 146f / 255f, 146f / 255f);
				clearTime.color = new Color (146f / 255f, 146f / 255f, 146f / 255f);
			}

			if (rewardButton != null) {
				// Removing the old listeners first leaves only this stage's callback when the
				// button is initialized again.
				rewardButton.onClick.RemoveAllListeners ();
				rewardButton.onClick.AddListener (() => {
					if (onRewardEvent != null) {
						onRewardEvent (stage);
					}
				});
			}
		}

		public void SetNewFlag (bool flag) {
			newIconObject.SetActive (flag);
		}

		/// <summary>
		/// For 3725000 ms, h=1, m=(3725000-3600000)/60000=2 and s=(125000-120000)/1000=5, giving
		/// "1:02:05". Hours are not padded, and leftover milliseconds are dropped.
		/// </summary>
		private string duration (long msec) {
			long h = msec / (60 * 60 * 1000);
			long m = (msec - h * 60 * 60 * 1000) / (60 * 1000);
			long s = (msec - h * 60 * 60 * 1000 - m * 60 * 1000) / (1000);
			string minutePad = m < 10 ? "0" : string.Empty;
			string secondPad = s < 10 ? "0" : string.Empty;
			return h + ":" + minutePad + m + ":" + secondPad + s;
		}
	}
}
