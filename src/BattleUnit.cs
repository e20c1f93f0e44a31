using System.Collections.Generic;

namespace Galmeza
{
	/// <summary>
	/// A card in battle: its parameters at its level, what it has left and the gauges and
	/// buffs the skills change.
	/// </summary>
	public class BattleUnit
	{
		public enum Type
		{
			PLAYER,
			ENEMY,
		}

		/// <summary>
		/// A change of a parameter (atk, def or spd) by rate percent, for a number of turns; a
		/// negative rate is a debuff.
		/// </summary>
		public class Buff
		{
			public string param;
			public int rate;
			public int turn;
		}

		public readonly UserCardDto card;
		public readonly Type type;
		public readonly int hpMax;
		public int hp;
		public int atk;
		public int def;
		/// <summary>
		/// The unit's shield points, which the DHP effects damage and heal.
		/// </summary>
		public int dhp;
		public int actionGauge;
		public int comboGauge;
		public int scGauge;
		public int soul;
		public readonly List<Buff> buffs = new List<Buff>();

		public BattleUnit(UserCardDto card, Type type)
		{
			this.card = card;
			this.type = type;
			hp = hpMax = CardParam.hp(card);
			atk = CardParam.atk(card);
			def = CardParam.def(card);
		}

		/// <summary>
		/// Changes the action gauge, which stays between 0 and 100.
		/// </summary>
		public void ChangeActionGauge(int rate)
		{
			actionGauge = UnityEngine.Mathf.Clamp(actionGauge + rate, 0, 100);
		}
	}
}
