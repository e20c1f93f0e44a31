// The host's part: it plays the engine's role. It registers the scenes' objects, loads the first
// scene (AppBoot, whose object is the boot), runs frames until the change to the title has ended,
// and prints the log. An open system dialog is printed, and Enter presses its OK.
using System;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnitySceneManager = UnityEngine.SceneManagement.SceneManager;

namespace Galmeza.Example
{
	public static class Program
	{
		public static int Main()
		{
			Galmeza.Debug.isLog = true;
			Scenes.Register();
			UnitySceneManager.LoadScene("AppBoot");
			DateTime end = DateTime.Now.AddSeconds(30);
			while (!(SceneManager.CurrentSceneId == SceneID.Title && !ProgressManager.IsLoading) && DateTime.Now < end) {
				if (SystemDialog.IsOpen) {
					Transform window = ResidentRoot.RootResindentTrans.Find("SystemDialog/Window");
					Console.WriteLine(window.Find("Title").GetComponent<Text>().text + ": " + window.Find("Message").GetComponent<Text>().text + " (Enter: OK)");
					if (Console.ReadLine() == null) {
						break;
					}
					window.Find("Ok").GetComponent<Button>().OnPointerClick(new PointerEventData(null));
					end = DateTime.Now.AddSeconds(30);
				}
				Host.RunFrame();
				Thread.Sleep(1);
			}
			Console.WriteLine("Scene: " + SceneManager.CurrentSceneId + ", frames: " + Time.frameCount);
			Console.WriteLine("User: " + PlayerManager.UserName + ", logged in at " + DateTimeOffset.FromUnixTimeMilliseconds(PlayerManager.LoginTime).LocalDateTime);
			Console.WriteLine("Client log:");
			Console.WriteLine(LogManager.getLog());
			return SceneManager.CurrentSceneId == SceneID.Title ? 0 : 1;
		}
	}
}
