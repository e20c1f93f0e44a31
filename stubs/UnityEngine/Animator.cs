// Stand-in for the Unity engine (UnityEngine): the Animator. It plays states by name or hash and
// advances the state's normalizedTime each frame by deltaTime * speed over the state's length
// (one second: there are no clips here).

namespace UnityEngine
{
	public struct AnimatorStateInfo
	{
		public int shortNameHash;
		public float normalizedTime;

		public bool IsName(string name) { return Animator.StringToHash(name) == shortNameHash; }
	}

	public class Animator : Behaviour
	{
		public float speed = 1f;
		AnimatorStateInfo state;

		/// <summary>One id per state name, the same at every call.</summary>
		public static int StringToHash(string name) { return name.GetHashCode() & 0x7fffffff; }

		public void Play(string stateName, int layer = -1, float normalizedTime = 0f)
		{
			Play(StringToHash(stateName), layer, normalizedTime);
		}

		public void Play(int stateNameHash, int layer = -1, float normalizedTime = 0f)
		{
			state.shortNameHash = stateNameHash;
			state.normalizedTime = normalizedTime;
		}

		/// <summary>Back to the default state; the engine does this when the object is enabled.</summary>
		public void Rebind()
		{
			state = new AnimatorStateInfo();
		}

		/// <summary>Plays the state of the trigger's name, as the controller's transitions would.</summary>
		public void SetTrigger(string name)
		{
			Play(name);
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return state; }

		/// <summary>Advances the state by deltaTime seconds; the player loop calls it every frame.</summary>
		public void Update(float deltaTime)
		{
			state.normalizedTime += deltaTime * speed;
		}
	}
}
