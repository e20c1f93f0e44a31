/*
 * Debug controls for frame timing. On Start the dropdown and slider are set from the current
 * QualitySettings.vSyncCount and Application.targetFrameRate. Their change callbacks write the
 * control values back to those settings, and Update shows the current target frame rate every
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Galmeza
{
    /// <summary>
    /// デバッグ : V-SyncCount
    /// </summary>
    public class DebugVSyncCount : MonoBehaviour
    {
        /// <summary>ウィンドウ</summary>
        [SerializeField] GameObject window = null;

        /// <summary>ドロップダウン</summary>
        [SerializeField] Dropdown dropdown = null;

        /// <summary>更新周期</summary>
        [SerializeField] Text frameRateCount = null;

        /// <summary>フレームレートの設定値</summary>
        [SerializeField] Slider slider = null;

        /// <summary>Start</summary>
        void Start()
        {
            //v-syncを変更用のけーす
            if(dropdown != null)
            {
                //前回の設定値
                dropdown.value = QualitySettings.vSyncCount;
            }

            //フレームレートを変更用のけーす
            if(slider != null)
            {
                // The slider starts at the current target frame rate, so moving it changes the
                // rate from its present value.
                slider.value = Application.targetFrameRate; 
            }
        }

        /// <summary>Update</summary>
        void Update()
        {
            if(frameRateCount != null)
            {
                // The setting is read every frame, so the text stays right even if the rate is
                // changed elsewhere.
                frameRateCount.text = Application.targetFrameRate.ToString();
            }
        }

        /// <summary>ドロップダウンの変更時にコールバック</summary>
        public void OnValueChange(int value)
        {
            if(dropdown != null)
            {
                // The value parameter is not used; the dropdown's own value is taken directly as
                // vSyncCount, so option index 1 sets 1.
                QualitySettings.vSyncCount = dropdown.value;
            }
        }
        /// <summary>スライダーの変更時にコールバック</summary>
        public void OnValueChangeFrameRate(int value)
        {
            // The value parameter is not used here either; the slider value is truncated to an
            // int, so 59.9 sets a target of 59.
            if(slider != null)
            {
                //フレームレート変更
                Application.targetFrameRate = (int)slider.value;    
            }
        }
    }
}
