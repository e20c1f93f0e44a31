using System;

namespace Galmeza
{
	/// <summary>
	/// The battle to resume if the game stops during it: its stage and deck, and whether the
	/// server accepted its start (RESTART). Stage 0 is none.
	/// </summary>
	[Serializable]
	public class Restart
	{
		public enum State
		{
			NONE,
			RESTART,
		}

		public int stageId;
		public int deckId;
		public State state;

		public Restart(int stageId, int deckId)
		{
			this.stageId = stageId;
			this.deckId = deckId;
		}
	}
}
