using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Galmeza
{
	/// <summary>
	/// Shows images one after another in its dialog: each Add queues an image by its asset path,
	/// and the back button closes the one shown and shows the next.
	/// </summary>
	public class ImageDialogManager : SingletonMonoBehaviour<ImageDialogManager>
	{
		[SerializeField]
		BaseDialogUi dialog;
		[SerializeField]
		Image image;

		readonly Queue<KeyValuePair<string, Action>> queue = new Queue<KeyValuePair<string, Action>>();
		Action onClosed;
		bool isShowing;

		public static bool IsOpenDialog()
		{
			return DoesInstanceExist() && Instance.isShowing;
		}

		/// <summary>
		/// Queues the image; onClosed runs when it is closed.
		/// </summary>
		public static void Add(string url, Action onClosed)
		{
			Instance.queue.Enqueue(new KeyValuePair<string, Action>(url, onClosed));
			if (!Instance.isShowing) {
				Instance.ShowNext();
			}
		}

		public static void OnBackButton()
		{
			Instance.dialog.CloseDialog();
			Instance.isShowing = false;
			Action closed = Instance.onClosed;
			if (closed != null) {
				closed();
			}
			if (Instance.queue.Count > 0) {
				Instance.ShowNext();
			}
		}

		void ShowNext()
		{
			KeyValuePair<string, Action> next = queue.Dequeue();
			onClosed = next.Value;
			isShowing = true;
			StartCoroutine(Show(next.Key));
		}

		IEnumerator Show(string url)
		{
			yield return ResourceManager.LoadAssets(new string[] { url });
			Texture2D texture = ResourceManager.GetAsset<Texture2D>(url);
			image.sprite = Sprite.Create(texture, new Rect(0f, 0f, texture.width, texture.height), new Vector2(0.5f, 0.5f));
			dialog.OpenDialog();
		}
	}
}
