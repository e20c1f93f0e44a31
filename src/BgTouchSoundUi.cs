using UnityEngine;

namespace Galmeza
{
	/// <summary>
	/// Background touch handler that plays its sound cue.
	/// </summary>
	public class BgTouchSoundUi : MonoBehaviour
	{
		public SeCue seCue = SeCue.button_fail;

		public void OnClickBg()
		{
			AtomSoundManager.PlaySe(seCue);
		}
	}
}
