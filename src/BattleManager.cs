using System.Collections.Generic;

namespace Galmeza
{
	/// <summary>
	/// The battle under way: its units (the deck's cards against the first enemy wave of the
	/// battle the server started), the cards in each side's hand, the field effect and the battle
	/// time.
	/// </summary>
	public class BattleManager : SingletonMonoBehaviour<BattleManager>
	{
		readonly List<BattleUnit> units = new List<BattleUnit>();
		internal readonly Dictionary<BattleUnit.Type, int> hands = new Dictionary<BattleUnit.Type, int> { { BattleUnit.Type.PLAYER, 0 }, { BattleUnit.Type.ENEMY, 0 } };
		internal FieldEffect.Type fieldEffect;
		float battleTime;

		void Start()
		{
			BattleStartDto info = BattleStageManager.info;
			foreach (long cid in DeckManager.GetDeckData(info.deckId).listCid) {
				units.Add(new BattleUnit(DeckManager.GetUserCardDataFromId(cid), BattleUnit.Type.PLAYER));
			}
			foreach (EnemyDto enemy in info.listBattleDto[0].listEnemyDto) {
				units.Add(new BattleUnit(enemy.enemyCardDto, BattleUnit.Type.ENEMY));
			}
		}

		void Update()
		{
			battleTime += BattleTimeControl.GameDeltaTime;
		}

		public static float GetBattleTime()
		{
			return Instance.battleTime;
		}

		/// <summary>
		/// The standing units of the side.
		/// </summary>
		public static List<BattleUnit> GetBattleUnits(BattleUnit.Type type)
		{
			return Instance.units.FindAll(x => x.type == type && x.hp > 0);
		}

		/// <summary>
		/// The standing units of the other side.
		/// </summary>
		public static List<BattleUnit> GetEnemyBattleUnits(BattleUnit.Type type)
		{
			return Instance.units.FindAll(x => x.type != type && x.hp > 0);
		}

		/// <summary>
		/// The enemy a skill of the unit hits: the first standing one, or null.
		/// </summary>
		public static BattleUnit GetBattleSkillTarget(BattleUnit unit)
		{
			return GetEnemyBattleUnits(unit.type).Find(x => true);
		}

		/// <summary>
		/// The ally a support skill of the unit goes to: the one with the least of its hp left.
		/// </summary>
		public static BattleUnit GetSupportSkillTarget(BattleUnit unit)
		{
			List<BattleUnit> allies = GetBattleUnits(unit.type);
			allies.Sort((x, y) => ((float)x.hp / x.hpMax).CompareTo((float)y.hp / y.hpMax));
			return allies.Count > 0 ? allies[0] : null;
		}
	}
}
