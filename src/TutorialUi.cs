namespace Galmeza
{
	/// <summary>
	/// The tutorial on screen.
	/// </summary>
	public static class TutorialUi
	{
		/// <summary>
		/// Ends the tutorial on screen when isClose: its end action runs only when it is complete.
		/// </summary>
		public static void SetEnd(bool isComplete, bool isClose)
		{
			if (isClose) {
				TutorialManager.End(isComplete);
			}
		}
	}
}
