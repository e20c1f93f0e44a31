using UnityEngine;

namespace Galmeza
{
	/// <summary>
	/// A clock with its own time scale.
	/// </summary>
	public class TimeControl
	{
		public float timeScale = 1f;

		public virtual float totalTimeScale
		{
			get { return timeScale; }
		}

		public virtual float GetTime()
		{
			return Time.time;
		}
	}
}
