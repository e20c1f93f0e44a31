using System;

namespace Galmeza
{
	/// <summary>
	/// What a stage consumes (MStage.consumeInfo).
	/// </summary>
	[Serializable]
	public class ConsumeInfo
	{
		public int iid;
		public int quantity;
	}
}
