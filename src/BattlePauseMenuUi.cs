/*
 * An empty subclass of BaseDialogUi that takes all its behavior from that base dialog.
 */
using UnityEngine;

namespace Galmeza {
	public class BattlePauseMenuUi : BaseDialogUi {
	}
}
