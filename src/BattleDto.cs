using System;
using System.Collections.Generic;

namespace Galmeza
{
	/// <summary>
	/// One enemy wave.
	/// </summary>
	[Serializable]
	public class BattleDto
	{
		public List<EnemyDto> listEnemyDto;
	}
}
