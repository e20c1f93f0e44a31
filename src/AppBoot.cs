using System.Collections;
using UnityEngine;

namespace Galmeza
{
	/// <summary>
	/// The AppBoot scene's script, the start of the program: loads the Resident scene and the
	/// master data, logs in and fetches the user's records, profile, cards and decks, then goes to
	/// the title. A failed login shows its error in the system dialog, whose OK sends it again.
	/// </summary>
	public class AppBoot : CustomMonoBehaviour
	{
		IEnumerator Start()
		{
			bool isResidentLoaded = false;
			SceneManager.LoadAdditive(SceneID.Resident, () => isResidentLoaded = true);
			while (!isResidentLoaded) {
				yield return null;
			}
			if (!Data.LoadMaster()) {
				Debug.LogError("マスターデータの読み込みに失敗しました");
			}

			bool isLoggedIn = false;
			RequestQueuePack pack = null;
			pack = Api.CreateReqeustQueuePack(() => isLoggedIn = true, error => {
				Debug.LogError(error.errorTitle + ":" + error.errorMessage);
				SystemDialog.OpenDialogOneButton(error.errorTitle, error.errorMessage, () => SystemDialog.CloseDialog(() => Api.StartReqeustQueuePack(pack)));
			});
			Api.AddReqeustQueueData<UserForm>(pack, new RegistLoginDto(), form => { });
			ServerData.RequestGetDataPack(pack);
			PlayerManager.LoadUserInfo(pack);
			DeckManager.LoadDecks(pack);
			Api.StartReqeustQueuePack(pack);
			while (!isLoggedIn) {
				yield return null;
			}
			SceneChangeManager.SceneChange(SceneID.AppBoot, SceneID.Title);
		}
	}
}
