/*
 * Records the base layer's current state and normalized time every LateUpdate. When the object is
 * re-enabled, it plays that state from the recorded time, so the animation resumes where it
 * stopped instead of restarting.
 */
using UnityEngine;

namespace Galmeza
{
public class ResumeAnimator : CustomMonoBehaviour
{
	[SerializeField]
	Animator anim;
	bool isResume;
	int stateHash;
	float normalizeTime;

	protected void OnEnable() {
		Debug.Log("OnEnable");

		// isResume is false only before the first LateUpdate, so the first enable leaves the
		// animator to start normally.
		if (isResume) {
			anim.Play(stateHash, 0, normalizeTime);
			isResume = false;
		}
	}

	protected void LateUpdate() {
		AnimatorStateInfo info = anim.GetCurrentAnimatorStateInfo(0);
		stateHash = info.shortNameHash;
		normalizeTime = info.normalizedTime;
		isResume = true;
	}
}
}
