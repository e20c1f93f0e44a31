namespace Galmeza
{
	/// <summary>
	/// The shop's introduction dialog, opened from its scene.
	/// </summary>
	public class ShopIntroductionDialog : BaseDialogUi
	{
		static ShopIntroductionDialog instance;

		void Awake()
		{
			instance = this;
		}

		public static new bool IsOpen
		{
			get { return instance != null && instance.isOpen; }
		}

		public static new void CloseDialog()
		{
			((BaseDialogUi)instance).CloseDialog();
		}
	}
}
