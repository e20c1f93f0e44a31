using System;
using UnityEngine;

namespace Galmeza
{
	/// <summary>
	/// Scales its object up to full size or down to nothing over the duration, then calls back.
	/// </summary>
	public class WindowAnimation : CustomMonoBehaviour
	{
		[SerializeField]
		float duration = 0.2f;

		Vector3 from;
		Vector3 to;
		float time;
		Action onFinished;

		public void fadein(Action onFinished)
		{
			Play(Vector3.one, onFinished);
		}

		public void fadeout(Action onFinished)
		{
			Play(Vector3.zero, onFinished);
		}

		void Play(Vector3 scale, Action onFinished)
		{
			from = transform.localScale;
			to = scale;
			time = 0f;
			this.onFinished = onFinished;
		}

		void Update()
		{
			if (onFinished == null) {
				return;
			}
			time += Time.deltaTime;
			float rate = Mathf.Clamp01(time / duration);
			transform.localScale = from + (to - from) * rate;
			if (rate >= 1f) {
				Action finished = onFinished;
				onFinished = null;
				finished();
			}
		}
	}
}
