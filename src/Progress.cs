using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Galmeza
{
	/// <summary>
	/// A loading bar: it appears over appearTime when shown and disappears when hidden, raising
	/// its events at the start and end of each.
	/// </summary>
	public class Progress : CustomMonoBehaviour
	{
		[SerializeField]
		Slider progressBar;
		[SerializeField]
		Image bg;
		[SerializeField]
		float appearTime = 0.2f;

		public Action StartAppearEvent;
		public Action FinishAppearEvent;
		public Action StartDisappearEvent;
		public Action FinishDisappearEvent;

		void OnEnable()
		{
			StartCoroutine(Appear());
		}

		IEnumerator Appear()
		{
			Raise(StartAppearEvent);
			yield return new WaitForSeconds(appearTime);
			Raise(FinishAppearEvent);
		}

		void OnDisable()
		{
			Raise(StartDisappearEvent);
			Raise(FinishDisappearEvent);
		}

		static void Raise(Action action)
		{
			if (action != null) {
				action();
			}
		}

		public void SetBgAlpha(float alpha)
		{
			bg.color = new Color(bg.color.r, bg.color.g, bg.color.b, alpha);
		}

		public void SetProgressValue(float value)
		{
			progressBar.value = value;
		}
	}
}
