namespace Galmeza
{
	/// <summary>
	/// The dialog that offers to recover the quest energy, opened from its scene.
	/// </summary>
	public class QuestRecoverVenergyDialog : BaseDialogUi
	{
		static QuestRecoverVenergyDialog instance;

		public static QuestRecoverVenergyDialog Instance
		{
			get { return instance; }
		}

		void Awake()
		{
			instance = this;
		}

		public static new bool IsOpen
		{
			get { return instance != null && instance.isOpen; }
		}

		public void OnClickClose()
		{
			CloseDialog();
		}
	}
}
