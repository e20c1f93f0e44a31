/*
 * Combines static battle speed factors into time scales and gives the battle clock to the
 * TimeControl base.
 */
using UnityEngine;

namespace Galmeza {
	public class BattleTimeControl : TimeControl {
		public static float gameTimeScale = 1f;
		public static float battleTimeScale = 1f;
		public static float dealCardTimeScale = 1f;
		public static float pauseTimeScale = 1f;
		public static float fastFowardTimeScale = 1f;
		public static float eventTimeScale = 1f;

		public BattleTimeControl(bool isGameTimeScale = false): base() {
			this.isGameTimeScale = isGameTimeScale;
		}
		private bool isGameTimeScale;

		public override float totalTimeScale {
			get {
				// The instance's timeScale times either the game total or the world total, chosen
				// by the constructor flag.
				return timeScale * ( isGameTimeScale ? GameTotalTimeScale : WorldTotalTimeScale );
			}
		}

		/// <summary>
		/// The world scale uses eventTimeScale but not gameTimeScale, and the game scale is the
		/// reverse. For example, fastFoward 2 with game 0.5 gives world 2 and game 1, and
		/// pauseTimeScale 0 stops both.
		/// </summary>
		public static float WorldTotalTimeScale {
			get {
				return battleTimeScale * pauseTimeScale * eventTimeScale * fastFowardTimeScale * dealCardTimeScale;
			}
		}

		public static float GameTotalTimeScale {
			get {
				return gameTimeScale * battleTimeScale * pauseTimeScale * fastFowardTimeScale * dealCardTimeScale;
			}
		}

		public static float WorldDeltaTime {
			get {
				return WorldTotalTimeScale * Time.deltaTime;
			}
		}

		public static float GameDeltaTime {
			get {
				return GameTotalTimeScale * Time.deltaTime;
			}
		}

		public override float GetTime() {
			return BattleManager.GetBattleTime();
		}
	}
}
