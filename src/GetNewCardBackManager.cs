/*
 * Drives the background of the gacha draw scene. Each StartLotteryAnimation or StartLoopAnimation
 * call resets the flat ambient lighting and shows one of two effect animators, normal or rare. The
 * background, camera and effect are then played from the start of the same named state.
 * IsEndAnimation polls the background animator to detect when the lottery stage is done. A
 * separate sound loop, armed by thunderSwitch and counted in Update, plays a damage cue up to ten
 * times.
 */
using UnityEngine;
using UnityEngine.Rendering;

namespace Galmeza
{
public class GetNewCardBackManager : MonoBehaviour 
{
	#region SerializeField

	/// <summary>
	/// デバッグシーン判定
	/// </summary>
	[SerializeField]
	private bool isTestScene;
	/// <summary>
	/// In a test scene, true plays the rare effect at start; false plays the normal one.
	/// </summary>
	[SerializeField]
	private bool isRareTest;

	/// <summary>
	/// 背景アニメーター
	/// </summary>
	[SerializeField]
	private Animator backgroundAnimator;

	/// <summary>
	/// カメラアニメーター
	/// </summary>
	[SerializeField]
	private Animator cameraAnimator;

	/// <summary>
	/// 演出エフェクト(N)
	/// </summary>
	[SerializeField]
	private Animator normalEffectAnimator;

	/// <summary>
	/// 演出エフェクト(R)
	/// </summary>
	[SerializeField]
	private Animator rareEffectAnimator;

	/// <summary>
	/// 音をマスタリングするカメラ
	/// </summary>
	[SerializeField]
	private Transform cameraTransform;

	/// <summary>
	/// アンビエントライト色
	/// </summary>
	[SerializeField]
	protected Color ambient = Color.white;
	/// <summary>
	/// アンビエントライトライン
	/// </summary>
	[SerializeField]
	protected float ambientIntensity = 1.0f;
	#endregion
	
	#region 初期化/更新処理

	/// <summary>
	/// 初期化処理
	/// </summary>
	public void Awake() {
		// Both effects start hidden; StartAnimation enables one of them.
		normalEffectAnimator.gameObject.SetActive(false);
		rareEffectAnimator.gameObject.SetActive(false);

		// In a test scene the lottery starts by itself, with no caller.
		if(isTestScene) StartLotteryAnimation(!isRareTest);

	}

	/// <summary>
	/// 更新処理
	/// </summary>
	private void Update() {
		// Time builds up only while the loop is running.
		if (thunder) {
			playTime += Time.deltaTime;

			// After ten cues both flags are cleared, so the next thunderSwitch call only arms the
			// loop again.
			if (thunderCount < 10) {
				StartCoroutine(playThunder());
			} else {
				thunder = false;
				isPlayThunder = false;
			}
		}
	}

	#endregion

	/// <summary>
	/// 激指揮
	/// </summary>
	private bool thunder;
	/// <summary>
	/// Arming flag: set by the first thunderSwitch call; the loop starts on the next call.
	/// </summary>
	private bool isPlayThunder;
	private float playTime;
	private float weightTime;
	private int thunderCount;

	/// <summary>
	/// 激指揮stopコルーチン
	/// </summary>
	/// <returns></returns>
	private System.Collections.IEnumerator playThunder() {
		// Waits until at least 0.4 s has built up in Update, then resets the timer, so the cues
		// are spaced by that interval.
		while (playTime < 0.4f)
			yield return 0;

		playTime = 0;
		AtomSoundManager.PlaySe(SeCue.deck_damage);
		thunderCount++;
	}

	/// <summary>
	/// 激指揮切り替え
	/// </summary>
	public void thunderSwitch() {
		// The first call only arms; a call made while armed starts the loop and restarts the count
		// at zero.
		if (!isPlayThunder) {
			isPlayThunder = true;
		} else {
			thunder = true;
			thunderCount = 0;
		}
	}

	/// <summary>
	/// ガシャ抽選演出開始
	/// </summary>
	/// <param name="isNormal"></param>
	public void StartLotteryAnimation(bool isNormal) {
		StartAnimation("Lottery", isNormal);
	}

	/// <summary>
	/// ガシャ演出開始(カード表裏別)
	/// </summary>
	/// <param name="isNormal"></param>
	public void StartLoopAnimation(bool isNormal) {
		StartAnimation("Loop", isNormal);
	}

	/// <summary>
	/// 共通アニメーション開始
	/// </summary>
	/// <param name="animation"></param>
	/// <param name="isNormal"></param>
	private void StartAnimation(string animation, bool isNormal) {
		// Stops any sound loop before starting a new animation.
		thunder = false;
		//強制的にアンビエントライトをリセットする
		RenderSettings.ambientMode = AmbientMode.Flat;
		// The lighting is forced back to the serialized colour and intensity on each start.
		RenderSettings.ambientLight = ambient;
		RenderSettings.ambientIntensity = ambientIntensity;

		normalEffectAnimator.gameObject.SetActive(false);
		rareEffectAnimator.gameObject.SetActive(false);
		// Only the chosen effect is visible; the other stays hidden.
		var animator = isNormal ? normalEffectAnimator : rareEffectAnimator;
		animator.gameObject.SetActive(true);
		// Layer 0 from normalized time 0, so replaying the same state restarts it.
		animator.Play(animation, 0, 0);
		backgroundAnimator.Play(animation, 0, 0);
		cameraAnimator.Play(animation, 0, 0);
	}

	/// <summary>
	/// 抽選演出がおわっているかどうか
	/// </summary>
	/// <returns></returns>
	public bool IsEndAnimation() {
		// Only the background animator is checked; the camera and effect are assumed to run in
		// step with it.
		var state = backgroundAnimator.GetCurrentAnimatorStateInfo(0);
		// Done when the state has played once in full (normalized time at 1 or more) or has
		// reached the "Loop" state. For example, 0.6 into "Lottery" gives false.
		return 1f <= state.normalizedTime || state.shortNameHash == Animator.StringToHash("Loop");
	}

	#region デバッグ用
	/// <summary>
	/// 裏のライティング設定を編集前に保存
	/// </summary>
	[ContextMenu("LoadAmbient")]
	private void LoadAmbient()
	{
		// Copies the current scene lighting into the serialized fields.
		ambient = RenderSettings.ambientLight;
		ambientIntensity = RenderSettings.ambientIntensity;
	}
	/// <summary>
	/// 裏のライティング設定を編集
	/// </summary>
	[ContextMenu("SaveAmbient")]
	private void SaveAmbient()
	{
		// Applies the serialized fields to the scene, as StartAnimation does.
		RenderSettings.ambientMode = AmbientMode.Flat;
		RenderSettings.ambientLight = ambient;
		RenderSettings.ambientIntensity = ambientIntensity;
	}
    #endregion
}
}
