/*
 * Scenes are built in code so the host can load them by name: Register maps each scene name to a
 * builder, and BuildResident creates the Resident tree. Part makes each named child and its
 * component. Set fills private serialized fields by name through Host.SetField, linking each
 * manager to the children it uses.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Galmeza.Example
{
	/// <summary>
	/// The scenes' objects as their scene files hold them, registered with the engine: each tree is
	/// built inactive, its serialized fields set, then activated, as the engine loads a scene.
	/// </summary>
	public static class Scenes
	{
		public static void Register()
		{
			Host.RegisterScene("AppBoot", () => new GameObject("AppBoot").AddComponent<AppBoot>());
			Host.RegisterScene("Resident", BuildResident);
		}

		static void BuildResident()
		{
			var root = new GameObject("Resident");
			// Deactivating the root first means no component added below runs Awake until the root
			// is activated at the end, so every field is already filled by then.
			root.SetActive(false);
			root.AddComponent<ResidentRoot>();
			root.AddComponent<SceneChangeManager>();
			root.AddComponent<DialogManager>();
			root.AddComponent<WebViewManager>();
			Set(root.AddComponent<UIManager>(), "defaultRenderCamera", Part<Camera>(root, "UICamera"));

			var progress = root.AddComponent<ProgressManager>();
			// Each name is both the child object's name and the ProgressManager field it fills,
			// and the Animator goes to that name plus "Anim"; for example "loading" fills the
			// loading and loadingAnim fields.
			foreach (string bar in new[] { "loading", "connecting", "downloading", "progressBg" }) {
				Progress part = Part<Progress>(root, bar);
				Set(part, "progressBar", Part<Slider>(part.gameObject, "Bar"));
				Set(part, "bg", Part<Image>(part.gameObject, "Bg"));
				Set(progress, bar, part);
				Set(progress, bar + "Anim", part.gameObject.AddComponent<Animator>());
			}
			Set(progress, "connectingCorner", Part<Transform>(root, "ConnectingCorner").gameObject);
			GameObject helpBg = Part<Transform>(root, "HelpBg").gameObject;
			Set(progress, "helpBg", helpBg);
			Set(progress, "helpText", Part<Text>(helpBg, "HelpText"));
			Set(progress, "helpImage", Part<Image>(helpBg, "HelpImage"));
			Set(progress, "chatButton", Part<Button>(root, "ChatButton"));
			GameObject prefabs = Part<Transform>(root, "Prefabs").gameObject;
			// Deactivating Prefabs keeps the ProgressCardIllust template under it asleep when the
			// root is activated.
			prefabs.SetActive(false);
			ProgressCardIllust illust = Part<ProgressCardIllust>(prefabs, "ProgressCardIllust");
			Set(illust, "image", illust.gameObject.AddComponent<Image>());
			Set(progress, "progressCardIllustPrefab", illust);

			SystemDialog dialog = Part<SystemDialog>(root, "SystemDialog");
			GameObject window = Part<Transform>(dialog.gameObject, "Window").gameObject;
			Set(dialog, "window", window);
			Set(dialog, "titleText", Part<Text>(window, "Title"));
			Set(dialog, "messageText", Part<Text>(window, "Message"));
			Set(dialog, "okButton", Part<Button>(window, "Ok"));
			Set(dialog, "cancelButton", Part<Button>(window, "Cancel"));
			ChatUiManager chat = Part<ChatUiManager>(root, "Chat");
			GameObject chatLog = Part<Transform>(chat.gameObject, "ChatLog").gameObject;
			chatLog.SetActive(false);
			Set(chat, "chatLog", chatLog);
			root.SetActive(true);
		}

		/// <summary>A child object of parent holding T (its transform when T is a Transform).</summary>
		public static T Part<T>(GameObject parent, string name) where T : Component
		{
			// Every GameObject already has a Transform, so a Transform T is found by GetComponent;
			// any other T is added instead.
			var go = typeof(Transform).IsAssignableFrom(typeof(T)) ? new GameObject(name, typeof(T)) : new GameObject(name);
			go.transform.SetParent(parent.transform, false);
			return go.GetComponent<T>() ?? go.AddComponent<T>();
		}

		/// <summary>
		/// Field names are plain strings, so each must match a field of the target's class exactly.
		/// </summary>
		public static void Set(UnityEngine.Object target, string field, object value)
		{
			Host.SetField(target, field, value);
		}
	}
}
