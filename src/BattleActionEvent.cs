namespace Galmeza
{
	public class BattleActionEvent
	{
		/// <summary>
		/// How a skill was set off: by the player, by itself, or in a combo.
		/// </summary>
		public enum ActionEventSkillType
		{
			ACTION,
			AUTO,
			COMBO,
		}
	}
}
