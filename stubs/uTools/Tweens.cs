// Stand-in for the uTools tweens (uTweener, uTweenValue, uTweenAlpha, uTweenPosition; a Unity
// asset that no registry serves). A tween runs while it is enabled: each frame its factor moves
// by deltaTime / duration in its direction, the value follows linearly, and at the end it stops
// and fires onFinished. Its enums are the project's src/uTools/uEnum.cs, compiled here with it.
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace uTools
{
	public abstract class uTweener : MonoBehaviour
	{
		public float duration = 1f;
		public float factor;
		public UnityEvent onFinished = new UnityEvent();
		PlayDirection direction = PlayDirection.Forward;

		/// <summary>Back to the start of the forward play.</summary>
		public void Reset()
		{
			factor = 0f;
			direction = PlayDirection.Forward;
			OnUpdate(factor);
		}

		public void Play(PlayDirection dir = PlayDirection.Forward)
		{
			direction = dir == PlayDirection.Toggle ? (PlayDirection)(-(int)direction) : dir;
			enabled = true;
		}

		protected void Update()
		{
			factor = Mathf.Clamp01(factor + (duration > 0f ? Time.deltaTime / duration : 1f) * (int)direction);
			OnUpdate(factor);
			bool end = direction == PlayDirection.Forward ? factor >= 1f : factor <= 0f;
			if (end)
			{
				enabled = false;
				onFinished.Invoke();
			}
		}

		protected abstract void OnUpdate(float factor);
	}

	public class uTweenValue : uTweener
	{
		public float from;
		public float to = 1f;
		public float value;

		protected override void OnUpdate(float factor)
		{
			value = Mathf.Lerp(from, to, factor);
			ValueUpdate(value);
		}

		protected virtual void ValueUpdate(float value)
		{
		}
	}

	/// <summary>Sets the alpha of the Graphic on its object.</summary>
	public class uTweenAlpha : uTweenValue
	{
		protected override void ValueUpdate(float value)
		{
			Graphic graphic = GetComponent<Graphic>();
			if (graphic != null) graphic.color = new Color(graphic.color.r, graphic.color.g, graphic.color.b, value);
		}
	}

	/// <summary>Moves its object's local position.</summary>
	public class uTweenPosition : uTweener
	{
		public Vector3 from;
		public Vector3 to;

		protected override void OnUpdate(float factor)
		{
			transform.localPosition = from + (to - from) * factor;
		}
	}
}
