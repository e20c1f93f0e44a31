using System;

namespace Galmeza
{
	/// <summary>
	/// The reply of BattleAction/showOpenEvent: the open events and the stages the user cleared.
	/// </summary>
	[Serializable]
	public class WarsForm
	{
		public OpenEventDto openEventDto;
	}
}
