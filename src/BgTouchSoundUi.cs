using UnityEngine;

namespace Galmeza
{
	/// <summary>
	/// Background touch handler that stores a sound cue; the click does nothing.
	/// </summary>
	public class BgTouchSoundUi : MonoBehaviour
	{
		public SeCue seCue = SeCue.button_fail;

		public void OnClickBg()
		{
		}
	}
}
