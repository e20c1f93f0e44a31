/*
 * Keeps an image's colour in step with the nearest Button on its own object or a parent. Every
 * frame it copies the normal colour while the button is interactable and the disabled colour
 * otherwise.
 */
using UnityEngine;
using UnityEngine.UI;
using uTools;

namespace Galmeza
{
        /// <summary>
    /// 指定した画像を親のボタンと同期する
    /// </summary>
    [RequireComponent(typeof(Image))]
    public class ButtonChildImage : MonoBehaviour
    {
        private Image image;
        private Button parentButton;

        void Start()
        {
            parentButton = transform.GetComponentInParent<Button>();
            image = GetComponent<Image>();
        }

        void Update()
        {
            // With no Button found the colour is left untouched.
            if (parentButton != null)
            {
                if (parentButton.interactable)
                {
                    image.color = parentButton.colors.normalColor;
                }
                else
                {
                    image.color = parentButton.colors.disabledColor;
                }
            }
        }
    }
}
