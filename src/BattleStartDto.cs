using System;
using System.Collections.Generic;

namespace Galmeza
{
	/// <summary>
	/// The battle the server started: its stage, deck and enemy waves.
	/// </summary>
	[Serializable]
	public class BattleStartDto
	{
		public int stageId;
		public int deckId;
		public List<BattleDto> listBattleDto;
	}
}
