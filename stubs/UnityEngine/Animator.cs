// Stand-in for the Unity engine (UnityEngine): the Animator. It plays states by name or hash and
// advances the state's normalizedTime each frame by deltaTime * speed over the state's length: the
// length of the clip an AnimatorOverrideController puts in the state, else one second.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct AnimatorStateInfo
	{
		public int shortNameHash;
		public float normalizedTime;
		public float length;

		public bool IsName(string name) { return Animator.StringToHash(name) == shortNameHash; }
	}

	public class AnimationClip : Object
	{
		public float length = 1f;
	}

	/// <summary>An event on a clip; clips play no events here.</summary>
	public class AnimationEvent
	{
	}

	public class RuntimeAnimatorController : Object
	{
	}

	public class AnimatorOverrideController : RuntimeAnimatorController
	{
		internal readonly Dictionary<int, AnimationClip> clips = new Dictionary<int, AnimationClip>();

		public RuntimeAnimatorController runtimeAnimatorController;

		public AnimationClip this[string name]
		{
			get { return clips.TryGetValue(Animator.StringToHash(name), out AnimationClip clip) ? clip : null; }
			set { clips[Animator.StringToHash(name)] = value; }
		}
	}

	public class Animator : Behaviour
	{
		public float speed = 1f;
		public RuntimeAnimatorController runtimeAnimatorController;
		AnimatorStateInfo state;
		bool playing = true;

		public static int StringToHash(string name) { return name.GetHashCode() & 0x7fffffff; }

		public void Play(string stateName, int layer = -1, float normalizedTime = 0f)
		{
			Play(StringToHash(stateName), layer, normalizedTime);
		}

		public void Play(int stateNameHash, int layer = -1, float normalizedTime = 0f)
		{
			AnimationClip clip = (runtimeAnimatorController as AnimatorOverrideController)?.clips.GetValueOrDefault(stateNameHash);
			state.shortNameHash = stateNameHash;
			state.length = clip == null ? 1f : clip.length;
			state.normalizedTime = normalizedTime;
			playing = true;
		}

		/// <summary>Plays the state from fixedTime seconds in.</summary>
		public void PlayInFixedTime(string stateName, int layer, float fixedTime)
		{
			Play(stateName, layer);
			state.normalizedTime = fixedTime / state.length;
		}

		/// <summary>Plays the state of the trigger's name, as the controller's transitions would.</summary>
		public void SetTrigger(string name)
		{
			Play(name);
		}

		public void Stop()
		{
			playing = false;
		}

		/// <summary>Back to the default state; the engine does this when the object is enabled.</summary>
		public void Rebind()
		{
			state = new AnimatorStateInfo();
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return state; }

		/// <summary>Advances the state by deltaTime seconds; the player loop calls it every frame.</summary>
		public void Update(float deltaTime)
		{
			if (playing && state.length > 0f) state.normalizedTime += deltaTime * speed / state.length;
		}
	}
}
