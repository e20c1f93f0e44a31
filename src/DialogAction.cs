using System.Collections;

namespace Galmeza
{
	/// <summary>
	/// The routine that opens or closes a registered dialog.
	/// </summary>
	public delegate IEnumerator DialogAction();
}
