using System;

namespace Galmeza
{
	/// <summary>
	/// A stage the user has cleared.
	/// </summary>
	[Serializable]
	public class ClearStageDto
	{
		public int stageId;
	}
}
