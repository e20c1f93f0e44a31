namespace Galmeza
{
	/// <summary>
	/// A UI object that is open or closed.
	/// </summary>
	public class OpenObjectUi : CustomMonoBehaviour
	{
		protected bool isOpen;

		public bool IsOpen
		{
			get { return isOpen; }
		}
	}
}
