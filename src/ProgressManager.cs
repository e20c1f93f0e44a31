/*
 * Shows and hides the loading, connecting and downloading bars and a help screen from one
 * singleton instance. Callers bracket their work with paired Inc and Dec calls on per-bar
 * counters. The first increment activates a bar's object, and the decrement that brings its count
 * back to zero deactivates it, so nested work keeps one bar up. Loading and connecting also share
 * a background whose animator is triggered from both counts together. SetHelp fills the help
 * screen with a random tip and, when given asset data, starts a coroutine that places a card
 * illustration every two seconds until SetHelp(false) stops it.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using GameDataEnum;

namespace Galmeza
{
/// <summary>
/// ダウンロードのプログレスバー.
/// </summary>
public class ProgressManager : SingletonMonoBehaviour<ProgressManager>
{
	#region Constant

	/// <summary>表示アニメーションクリップ名.</summary>
	static readonly string AppearAnim = "Appear";
	/// <summary>非表示アニメーションクリップ名.</summary>
	static readonly string DisappearAnim = "Disappear";
	/// <summary>表示アニメーションステート名.</summary>
	static readonly string IndicatorAnim = "Indicator";

    #endregion
    #region Conponent Param

    /// <summary>
    /// The four Progress components get their callbacks bound and their GameObjects cached in Init,
    /// which uses them without null checks, so all four must be assigned in the Inspector.
    /// </summary>
    [SerializeField]
    Progress loading;
	[SerializeField]
	Progress connecting;
	[SerializeField]
	Progress downloading;
	/// <summary>
	/// Shared backdrop for the loading and connecting bars; only SetActiveCommonBg shows it, and
	/// the download counter never touches it.
	/// </summary>
	[SerializeField]
	Progress progressBg;

	/// <summary>
	/// Switched on and off only by the corner counter methods at the end of the class, with no
	/// animation.
	/// </summary>
	[SerializeField]
	GameObject connectingCorner;

    [SerializeField]
    GameObject helpBg;
    [SerializeField]
    Text helpText;
    [SerializeField]
    Image helpImage;

    /// <summary>
    /// Init freezes each animator at speed 0, and it runs at speed 2 only between its bar's
    /// finish-appear and finish-disappear callbacks.
    /// </summary>
    [SerializeField]
    Animator loadingAnim;
    [SerializeField]
    Animator connectingAnim;
    [SerializeField]
    Animator downloadingAnim;
    [SerializeField]
    Animator progressBgAnim;

    /// <summary>
    /// CreateProgressCardIllust instantiates this once per placed card and parents each copy under
    /// helpBg, so hiding helpBg also hides every card.
    /// </summary>
    [SerializeField]
    ProgressCardIllust progressCardIllustPrefab;

    #endregion
    #region Member

    LoadMode mode = LoadMode.Long;
    [SerializeField]
    Button chatButton;

    /// <summary>ロードプログレスバーのオブジェクト.</summary>
    GameObject loadingObj;
	/// <summary>通信中プログレスバーのオブジェクト.</summary>
	GameObject connectingObj;
	/// <summary>ダウンロードプログレスバーのオブジェクト.</summary>
	GameObject downloadingObj;
	GameObject progressBgObj;

	/// <summary>ロード中カウント.</summary>
	int loadCount = 0;
	/// <summary>セーブ中カウント.</summary>
	int connectCount = 0;
	/// <summary>
	/// Kept apart from connectCount: it drives only connectingCorner and affects neither
	/// IsConnetcting nor the shared background.
	/// </summary>
	int connectCornerCount = 0;
	/// <summary>ダウンロード中カウント.</summary>
	int downloadCount = 0;

    /// <summary>
    /// Loop flag for CreateProgressCardIllust; SetHelp raises it before starting the coroutine and
    /// clears it on hide, which ends the loop at its next check.
    /// </summary>
    bool  isCardIllustAnimation = false;

    /// <summary>ビューが表示中かどうか.</summary>
    public static bool IsLoading { get { return 0 < SingletonMonoBehaviour<ProgressManager>.Instance.loadCount; } }
	/// <summary>セーブ中かどうか.</summary>
	public static bool IsConnetcting { get { return 0 < SingletonMonoBehaviour<ProgressManager>.Instance.connectCount; } }

	#endregion
	#region Apis

	protected override void AwakeSingleton()
	{
		Init();
	}

	/// <summary>
	/// Freezes each animator, binds the Progress callbacks to the handlers below, caches the
	/// GameObjects, and starts with every bar hidden, so the first Inc call is what first shows a
	/// bar. Assigning with = replaces any delegate already stored on those Progress members.
	/// </summary>
	void Init()
	{
		// プログレスバーの初期化.
        loadingAnim.speed = 0.0f;
		loading.StartAppearEvent       = OnStartAppearLoading;
		loading.FinishAppearEvent      = OnFinishAppearLoading;
		loading.StartDisappearEvent    = OnStartDisappearLoading;
		loading.FinishDisappearEvent   = OnFinishDisappearLoading;
		loadingObj = loading.gameObject;
        connectingAnim.speed = 0.0f;
		connecting.StartAppearEvent    = OnStartAppearConnecting;
		connecting.FinishAppearEvent   = OnFinishAppearConnecting;
		connecting.StartDisappearEvent = OnStartDisappearConnecting;
		connecting.FinishDisappearEvent= OnFinishDisappearConnecting;
		connectingObj = connecting.gameObject;
        downloadingAnim.speed = 0.0f;
		downloading.StartAppearEvent    = OnStartAppearDownloading;
		downloading.FinishAppearEvent   = OnFinishAppearDownloading;
		downloading.StartDisappearEvent = OnStartDisappearDownloading;
		downloading.FinishDisappearEvent= OnFinishDisappearDownloading;
		downloadingObj = downloading.gameObject;
        progressBgAnim.speed = 0.0f;
        progressBg.StartAppearEvent    = OnStartAppearProgressBg;
		progressBg.FinishAppearEvent   = OnFinishAppearProgressBg;
		progressBg.StartDisappearEvent = OnStartDisappearProgressBg;
		progressBg.FinishDisappearEvent= OnFinishDisappearProgressBg;
        progressBgObj = progressBg.gameObject;
        loadingObj.SetActive(false);
        connectingObj.SetActive(false);
        downloadingObj.SetActive(false);
        progressBgObj.SetActive(false);
    }

    /// <summary>
    ///  ロード画面のモード設定
    /// </summary>
    /// <param name="loadMode"></param>
    public static void SetLoadMode(LoadMode loadMode)
    {
        SingletonMonoBehaviour<ProgressManager>.Instance.mode = loadMode;
        switch (loadMode)
        {
            case LoadMode.Short:
                SingletonMonoBehaviour<ProgressManager>.Instance.loading.SetBgAlpha(1.0f);
                break;
            case LoadMode.Long:
                SingletonMonoBehaviour<ProgressManager>.Instance.loading.SetBgAlpha(1.0f);
                break;
        }
    }

    /// <summary>
    ///  ロード画面のテキスト、画像表示/非表示
    /// </summary>
    /// <param name="disp"></param>
    public static void SetHelp(bool disp, List<IncludeAssetData> datas = null)
    {
        // Tips表示テキストをExcelから取得して表示する
        string raw = TextManager.GetExternalConstxtText("ProgressTipsText", string.Empty);
        // Fallback single tip used when the external text is empty; a non-empty value is parsed as
        // a JSON string array instead.
        string[] tips = new string[] { "Tips" };
        if (!raw.Equals(string.Empty))
        {
            tips = JsonUtility.DeserializeJson<string[]>(raw);
        }
        // Random.Range with int bounds excludes the upper bound, so three tips give index 0, 1 or
        // 2. The tip is set even when disp is false, but the block below clears it again.
        SingletonMonoBehaviour<ProgressManager>.Instance.helpText.text = tips[UnityEngine.Random.Range(0, tips.Length)];
        SingletonMonoBehaviour<ProgressManager>.Instance.helpBg.SetActive(disp);

        // ロード画面にキャラクター画像/TIPSを表示
        if (disp && (null != datas) && (0 < datas.Count))
        {
            // The flag must be up before the coroutine starts, because its while loop checks the
            // flag immediately.
            SingletonMonoBehaviour<ProgressManager>.Instance.isCardIllustAnimation = true;
            // A card coroutine from an earlier showing stops, so only one adds cards.
            SingletonMonoBehaviour<ProgressManager>.Instance.StopAllCoroutines();
            // Cards start only when disp is true and datas has entries; otherwise no coroutine
            // runs and only the tip text is shown.
            SingletonMonoBehaviour<ProgressManager>.Instance.StartCoroutine(SingletonMonoBehaviour<ProgressManager>.Instance.CreateProgressCardIllust(tips, datas));
        }

        // Clearing the flag lets a running card coroutine leave its loop at its next check, after
        // which it blanks the text itself.
        if (!disp)
        {
            SingletonMonoBehaviour<ProgressManager>.Instance.isCardIllustAnimation = false;
            SingletonMonoBehaviour<ProgressManager>.Instance.helpText.text = string.Empty;
        }
    }

    /// <summary>
    ///  ロード画面表示時にキャラクター画像を生成する
    /// </summary>
    /// <param name="tipsText"></param>
    /// <param name="datas"></param>
    /// <returns></returns>
    public IEnumerator CreateProgressCardIllust(string[]tipsText, List<IncludeAssetData> datas )
    {
        // The list is local to this run, so cards placed by an earlier run are not considered by
        // the duplicate and overlap checks.
        List<ProgressCardIllust> shownCards = new List<ProgressCardIllust>();
        // Each pass places one card and then waits two seconds; when no card can be added, it
        // waits a single frame and keeps polling until the flag drops.
        while (isCardIllustAnimation)
        {
            // 表示できるカードが残っていなければ、これ以上並べない
            if (!datas.Exists(d => MasterDataAssetList.CheckLoadDisplayCardIllust(d.assetName, null) && !shownCards.Exists(p => (null != p) && (null != p.gameObject) && (p.cardname == d.assetName))))
            {
                // Yielding here keeps the loop from spinning while every eligible asset is already
                // shown; entries whose card objects have been destroyed no longer count as shown.
                yield return null;
                continue;
            }
            // The card is created only after the check above, so a pass that finds nothing to show
            // creates no object.
            ProgressCardIllust progressCardIllust = Instantiate(progressCardIllustPrefab);
            string assetName = string.Empty;
            // Retries until it picks an asset that passes the display check and is not already
            // shown; the check above makes sure that one is left.
            while (true)
            {
                bool isBreak = true;
                // Draws a random entry, so with many ineligible or already shown entries this can
                // take several tries before one passes.
                assetName = datas[UnityEngine.Random.Range(0, datas.Count)].assetName;
                if (!MasterDataAssetList.CheckLoadDisplayCardIllust(assetName, null))
                {
                    continue;
                }
                int max = shownCards.Count;
                for (int i = 0; i < max; ++i)
                {
                    // Entries whose card object is gone are skipped here, so a destroyed card's
                    // asset can be picked again.
                    if ((null != shownCards[i]) && (null != shownCards[i].gameObject) && (shownCards[i].cardname == assetName))
                    {
                        // 並んでいるカードと同じなら、やり直し
                        isBreak = false;
                        break;
                    }
                }
                if (isBreak)
                {
                    // ダブらなかったので抜ける
                    break;
                }
            }

            // 表示データのセット
            progressCardIllust.Init(assetName);
            // Setting transform.parent keeps the world position, but localPosition is overwritten
            // below once a spot is chosen.
            progressCardIllust.gameObject.transform.parent = SingletonMonoBehaviour<ProgressManager>.Instance.helpBg.transform;

            // 表示領域のランダムセット
            int count = 0;
            float x = 0.0f;
            float y = 0.0f;
            while (true)
            {
                bool isBreak = true;
                // Candidates are drawn within x from -420 to 420 and y from -150 to 100 in
                // helpBg's local space.
                x = UnityEngine.Random.Range(-420.0f,420.0f);
                y = UnityEngine.Random.Range(-150.0f, 100.0f);

                // A candidate is rejected only when it lies within threshold_x horizontally and
                // also within threshold_y vertically of a card, that is, inside a box around it.
                float threshold_x = 300.0f;
                float threshold_y = 250.0f;

                // 既に表示していたら、それに大きく被らないくてはじく
                for (int i = 0; i < shownCards.Count; ++i)
                {
                    // Walks from the newest card backward, and each live card checked shrinks both
                    // thresholds by 50. The newest card needs a gap of 300 by 250, the next 250 by
                    // 200, and so on. From the sixth live card back the y threshold is 0 and
                    // Abs(...) < 0 never holds, so only the five newest live cards constrain the
                    // position.
                    ProgressCardIllust p = shownCards[shownCards.Count - 1 - i];
                    if ((null != p) && (null != p.gameObject))
                    {  
                        // x座標で大きく被っているかを判定する
                        if (Mathf.Abs(p.transform.localPosition.x - x) < threshold_x)
                        {
                            // y座標で大きく被っているかを判定する
                            if (Mathf.Abs(p.transform.localPosition.y - y) < threshold_y)
                            {
                                // 被ったので、座標計算からやり直し
                                isBreak = false;
                                break;
                            }
                        }

                        // 被りチェックの閾値を広げる
                        threshold_x -= 50.0f;
                        threshold_y -= 50.0f;
                    }
                }
                if (isBreak)
                {
                    // 被らなかったので抜ける
                    break;
                }

                // 無限ループ対策
                count++;
                // After 10001 rejected tries the last candidate is used anyway with a warning, so
                // a card may overlap others but the coroutine does not stall here.
                if (10000 < count)
                {
                    Debug.LogWarning("無限ループの可能性あり");
                    break;
                }
            }
            progressCardIllust.transform.localPosition = new Vector3(x, y, 0.0f);

            //並べる
            shownCards.Add(progressCardIllust);

            // wait
            yield return new WaitForSeconds(2.0f);

            // 偶数毎に表示テキストを切り替える
            if ((shownCards.Count % 2) == 0)
            {
                // Runs after the wait whenever the card count is even, so the tip changes after
                // the 2nd, 4th, 6th card and so on.
                SingletonMonoBehaviour<ProgressManager>.Instance.helpText.text = tipsText[UnityEngine.Random.Range(0, tipsText.Length)];
            }
        }

        // Reached only after the flag drops; clears the tip that SetHelp or the loop left on
        // screen.
        SingletonMonoBehaviour<ProgressManager>.Instance.helpText.text = string.Empty;

        yield break;
    }

    /// <summary>
    ///  ロード背景の上にある画像を表示/非表示
    /// </summary>
    /// <param name="isDisplay"></param>
    public static void DisplayHelpImage(bool isDisplay)
    {
        // Does nothing when helpImage is not assigned in the Inspector.
        if (null != SingletonMonoBehaviour<ProgressManager>.Instance.helpImage)
        {
            SingletonMonoBehaviour<ProgressManager>.Instance.helpImage.gameObject.SetActive(isDisplay);
        }
    }

    /// <summary>
    ///  ロード背景の上にある画像に任意の画像を表示する
    /// </summary>
    /// <param name="imageName"></param>
    public static void SetHelpImage(string imageName)
    {
        if (null != SingletonMonoBehaviour<ProgressManager>.Instance.helpImage)
        {
            // The texture is looked up in the stageimage bundle through ResourceManager; when none
            // is found, the sprite is cleared rather than keeping the previous one.
            string path = AssetBundleUtility.GetAssetBundlePath(AssetBundleType.stageimage, imageName);
            Texture2D texture = ResourceManager.GetAsset<Texture2D>(path);
            if (null != texture)
            {
                // The sprite covers the whole texture with a centered pivot; for example, a
                // 512x256 texture gives Rect(0, 0, 512, 256).
                SingletonMonoBehaviour<ProgressManager>.Instance.helpImage.sprite = Sprite.Create(texture, new Rect(0.0f, 0.0f, texture.width, texture.height), new Vector2(0.5f, 0.5f));
            }
            else
            {
                SingletonMonoBehaviour<ProgressManager>.Instance.helpImage.sprite = null;
            }
        }
    }

    /// <summary>
    /// The button follows isDisplay only when chat is initialised, consented to and not switched
    /// off, and the player has a name; otherwise it is hidden whatever isDisplay says.
    /// </summary>
    public static void DisplayChatButton(bool isDisplay)
    {
        if (null == SingletonMonoBehaviour<ProgressManager>.Instance.chatButton)
        {
            return;
        }

        if (ChatManager.IsInit && ChatManager.IsConsent() && !ChatManager.ChatSystemOff() && !string.IsNullOrEmpty(PlayerManager.UserName))
        {
            SingletonMonoBehaviour<ProgressManager>.Instance.chatButton.gameObject.SetActive(isDisplay);
        }
        else
        {
            SingletonMonoBehaviour<ProgressManager>.Instance.chatButton.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Plays the button sound and opens the chat log only once ChatManager is initialised; before
    /// that, a click does nothing.
    /// </summary>
    public void OnClickChat()
    {
        if (ChatManager.IsInit)
        {
            AtomSoundManager.PlaySe(SeCue.button_touch);
            ChatUiManager.OpenChatLog();
        }
    }

    /// <summary>ロードプログレスバーのカウントをプラス.</summary>
    public static void IncLoadCount()
	{
		// Only the step from 0 to 1 activates the bar, so nested Inc calls stack without
		// activating it again.
		if(SingletonMonoBehaviour<ProgressManager>.Instance.loadCount == 0) {
			Loading(true);
		}
		SingletonMonoBehaviour<ProgressManager>.Instance.loadCount ++;
		SingletonMonoBehaviour<ProgressManager>.Instance.loadCount = Mathf.Clamp(SingletonMonoBehaviour<ProgressManager>.Instance.loadCount, 0, int.MaxValue);
        // Passes true on every increment; SetActiveCommonBg itself decides from both counts
        // whether to trigger the background.
        SingletonMonoBehaviour<ProgressManager>.Instance.SetActiveCommonBg( true );
    }
    /// <summary>ロードプログレスバーのカウントをマイナス.</summary>
    public static void DecLoadCount()
	{
		SingletonMonoBehaviour<ProgressManager>.Instance.loadCount --;
		// An extra Dec at zero goes to -1, is clamped back to 0 and hides the bar again, so
		// unbalanced calls cannot leave the count negative.
		SingletonMonoBehaviour<ProgressManager>.Instance.loadCount = Mathf.Clamp(SingletonMonoBehaviour<ProgressManager>.Instance.loadCount, 0, int.MaxValue);
		if(SingletonMonoBehaviour<ProgressManager>.Instance.loadCount == 0) {
			Loading(false);
		}
        // The background gets its disappear trigger only once loadCount and connectCount are both
        // zero, so a pending connect keeps it up.
        SingletonMonoBehaviour<ProgressManager>.Instance.SetActiveCommonBg( false );
    }
    /// <summary>セーブプログレスバーのカウントをプラス.</summary>
    public static void IncConnectCount()
    {
		if(SingletonMonoBehaviour<ProgressManager>.Instance.connectCount == 0) {
			Connecting(true);
		}
        SingletonMonoBehaviour<ProgressManager>.Instance.connectCount++;
        SingletonMonoBehaviour<ProgressManager>.Instance.connectCount = Mathf.Clamp(SingletonMonoBehaviour<ProgressManager>.Instance.connectCount, 0, int.MaxValue);
        SingletonMonoBehaviour<ProgressManager>.Instance.SetActiveCommonBg( true );
    }
    /// <summary>セーブプログレスバーのカウントをマイナス.</summary>
    public static void DecConnectCount()
    {
        SingletonMonoBehaviour<ProgressManager>.Instance.connectCount--;
        SingletonMonoBehaviour<ProgressManager>.Instance.connectCount = Mathf.Clamp(SingletonMonoBehaviour<ProgressManager>.Instance.connectCount, 0, int.MaxValue);
		// Uses the same rule as the load counter, going from 1 to 0 to hide the bar; the shared
		// background stays up while loads are pending.
		if(SingletonMonoBehaviour<ProgressManager>.Instance.connectCount == 0) {
			Connecting(false);
		}
        SingletonMonoBehaviour<ProgressManager>.Instance.SetActiveCommonBg( false );
    }

    /// <summary>ダウンロードプログレスバーのカウントをプラス.</summary>
    public static void IncDownloadCount()
	{
        // Unlike the load and connect counters, the download methods return early when no instance
        // exists and never touch the shared background.
        if(DoesInstanceExist() == false) {
            return;
        }
		if(SingletonMonoBehaviour<ProgressManager>.Instance.downloadCount == 0) {
			Downloading(true);
		}
		SingletonMonoBehaviour<ProgressManager>.Instance.downloadCount ++;
		SingletonMonoBehaviour<ProgressManager>.Instance.downloadCount = Mathf.Clamp(SingletonMonoBehaviour<ProgressManager>.Instance.downloadCount, 0, int.MaxValue);
	}
	/// <summary>ダウンロードプログレスバーのカウントをマイナス.</summary>
	public static void DecDownloadCount()
	{
        if(DoesInstanceExist() == false) {
            return;
        }
		SingletonMonoBehaviour<ProgressManager>.Instance.downloadCount --;
		SingletonMonoBehaviour<ProgressManager>.Instance.downloadCount = Mathf.Clamp(SingletonMonoBehaviour<ProgressManager>.Instance.downloadCount, 0, int.MaxValue);
		if(SingletonMonoBehaviour<ProgressManager>.Instance.downloadCount == 0) {
			Downloading(false);
		}
	}

	void SetActiveCommonBg( bool active ) {
        var anim = SingletonMonoBehaviour<ProgressManager>.Instance.progressBgAnim;
        // Speed 10 plays the appear or disappear transition quickly; OnFinishAppearProgressBg
        // later lowers it to 2, and OnFinishDisappearProgressBg sets it to 0.
        anim.speed = 10.0f;

        if ( active )
        {
            // The object is activated before the trigger is set, because an Animator on an
            // inactive GameObject does not update.
            if (0 < SingletonMonoBehaviour<ProgressManager>.Instance.loadCount || 0 < SingletonMonoBehaviour<ProgressManager>.Instance.connectCount)
            {
                SingletonMonoBehaviour<ProgressManager>.Instance.progressBgObj.SetActive(true);
                anim.SetTrigger(AppearAnim);
            }
        }
		else
		{
            // This branch only sets the trigger; deactivating the object is left to
            // OnFinishDisappearProgressBg, which Init binds.
            if (0 >= SingletonMonoBehaviour<ProgressManager>.Instance.loadCount && 0 >= SingletonMonoBehaviour<ProgressManager>.Instance.connectCount)
            {
                anim.SetTrigger(DisappearAnim);
            }
        }
	}

	/// <summary>表示/非表示の変更.</summary>
	public static void Loading(bool disp)
	{
		// Sets visibility directly without touching loadCount, so IsLoading keeps following the
		// counter only.
		SingletonMonoBehaviour<ProgressManager>.Instance.loadingObj.SetActive(disp);
	}

    /// <summary>値の更新.</summary>
    public static void UpdateLoadingProgress(float progress)
    {
		// Passes the value straight to the loading Progress with no range check here.
		SingletonMonoBehaviour<ProgressManager>.Instance.loading.SetProgressValue(progress);
    }

    void OnStartAppearLoading()
    {
    }
    void OnFinishAppearLoading()
    {
        // Starts the frozen animator once the bar has finished appearing.
        loadingAnim.speed = 2.0f;
    }

    void OnStartDisappearLoading()
    {
    }
    void OnFinishDisappearLoading()
    {
        // Freezes the animator again and hides the bar once its disappear has finished.
        loadingAnim.speed = 0.0f;
        SingletonMonoBehaviour<ProgressManager>.Instance.loadingObj.SetActive(false);
    }

    /// <summary>表示/非表示の変更.</summary>
    public static void Connecting(bool disp)
	{
		SingletonMonoBehaviour<ProgressManager>.Instance.connectingObj.SetActive(disp);
    }

    void OnStartAppearConnecting()
    {
    }
    void OnFinishAppearConnecting()
    {
        connectingAnim.speed = 2.0f;
    }

    void OnStartDisappearConnecting()
    {
    }
    void OnFinishDisappearConnecting()
    {
        connectingAnim.speed = 0.0f;
        SingletonMonoBehaviour<ProgressManager>.Instance.connectingObj.SetActive(false);
    }

    /// <summary>値の更新.</summary>
    public static void UpdateDownloadingProgress(float progress)
    {
		// Returns early when no instance exists, like the download counters.
		if(!DoesInstanceExist()) {
			return;
		}
        SingletonMonoBehaviour<ProgressManager>.Instance.downloading.SetProgressValue(progress);
	}

    /// <summary>
    /// Denominator for UpdateDownloadingProgressFromMaxAndCurrent, so it has to be set before that
    /// method is called.
    /// </summary>
    public static float MaxStatusForUpdateDownloadingProgress { get; protected set; }

    public static void SetMaxStatusForUpdateDownloadingProgress(float max)
    {
        MaxStatusForUpdateDownloadingProgress = max;
    }

    public static void UpdateDownloadingProgressFromMaxAndCurrent(float remaining)
    {
        // Turns the remaining amount into a completed fraction: with max 200 and remaining 50,
        // this passes (200 - 50) / 200 = 0.75.
        UpdateDownloadingProgress( (MaxStatusForUpdateDownloadingProgress - remaining) / MaxStatusForUpdateDownloadingProgress );
    }

    /// <summary>表示/非表示の変更.</summary>
    public static void Downloading(bool disp)
	{
		SingletonMonoBehaviour<ProgressManager>.Instance.downloadingObj.SetActive(disp);
	}

    void OnStartAppearDownloading()
    {
    }
    void OnFinishAppearDownloading()
    {
        downloadingAnim.speed = 2.0f;
    }

    void OnStartDisappearDownloading()
    {
    }
    void OnFinishDisappearDownloading()
    {
        downloadingAnim.speed = 0.0f;
        SingletonMonoBehaviour<ProgressManager>.Instance.downloadingObj.SetActive(false);
    }

    void OnStartAppearProgressBg()
    {
    }
    void OnFinishAppearProgressBg()
    {
        progressBgAnim.speed = 2.0f;
    }

    void OnStartDisappearProgressBg()
    {
    }
    void OnFinishDisappearProgressBg()
    {
        progressBgAnim.speed = 0.0f;
        SingletonMonoBehaviour<ProgressManager>.Instance.progressBgObj.SetActive(false);
    }

	/// <summary>carousel表示回転プラス.</summary>
	public static void IncConnectCornerCount()
	{
		// Follows the same 0-to-1 and 1-to-0 rule as the other counters, but toggles
		// connectingCorner directly with no animator.
		if(SingletonMonoBehaviour<ProgressManager>.Instance.connectCornerCount == 0) {
			SingletonMonoBehaviour<ProgressManager>.Instance.connectingCorner.SetActive(true);
		}
		SingletonMonoBehaviour<ProgressManager>.Instance.connectCornerCount ++;
		SingletonMonoBehaviour<ProgressManager>.Instance.connectCornerCount = Mathf.Clamp(SingletonMonoBehaviour<ProgressManager>.Instance.connectCornerCount, 0, int.MaxValue);
	}
	/// <summary>carousel表示回転マイナス.</summary>
	public static void DecConnectCornerCount()
	{
		SingletonMonoBehaviour<ProgressManager>.Instance.connectCornerCount --;
		SingletonMonoBehaviour<ProgressManager>.Instance.connectCornerCount = Mathf.Clamp(SingletonMonoBehaviour<ProgressManager>.Instance.connectCornerCount, 0, int.MaxValue);
		if(SingletonMonoBehaviour<ProgressManager>.Instance.connectCornerCount == 0) {
			SingletonMonoBehaviour<ProgressManager>.Instance.connectingCorner.SetActive(false);
		}
	}

    #endregion
}
}
