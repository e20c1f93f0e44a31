using System;
using System.Collections;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using UnityEngine;

namespace Galmeza
{
	/// <summary>
	/// The game server's API. A pack's requests are sent in order, each as JSON by POST to
	/// WebUrl + className/methodName; each reply is read into its form and handed to its callback
	/// on the frame loop. A refused request (an error status, whose body is an ErrorDto) or a
	/// transport failure stops the pack and calls its onError, or when it has none, shows the error
	/// in the system dialog; otherwise onComplete runs at the end.
	/// </summary>
	public static class Api
	{
		static readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });

		/// <summary>
		/// The game server, from the environment variable GALMEZA_SERVER_URL.
		/// </summary>
		public static string WebUrl
		{
			get { return Environment.GetEnvironmentVariable("GALMEZA_SERVER_URL") ?? "http://127.0.0.1:8620/"; }
		}

		public static RequestQueuePack CreateReqeustQueuePack(Action onComplete, Action<ErrorDto> onError)
		{
			return new RequestQueuePack { onComplete = onComplete, onError = onError };
		}

		public static void AddReqeustQueueData<TForm>(RequestQueuePack pack, RequestTemplate request, Action<TForm> onReply)
		{
			pack.entries.Add(new RequestQueuePack.Entry {
				request = request,
				onReply = json => onReply(JsonUtility.DeserializeJson<TForm>(json)),
			});
		}

		public static void StartReqeustQueuePack(RequestQueuePack pack)
		{
			Connector.Instance.StartCoroutine(Send(pack));
		}

		static IEnumerator Send(RequestQueuePack pack)
		{
			foreach (RequestQueuePack.Entry entry in pack.entries) {
				Task<HttpResponseMessage> post = Post(entry.request);
				while (!post.IsCompleted) {
					yield return null;
				}
				ErrorDto error = null;
				string body = null;
				if (post.IsFaulted) {
					error = new ErrorDto { errorFlag = ErrorFlag.SystemComplete, errorTitle = "通信エラー", errorMessage = post.Exception.InnerException.Message };
				}
				else {
					body = post.Result.Content.ReadAsStringAsync().Result;
					if (!post.Result.IsSuccessStatusCode) {
						error = JsonUtility.DeserializeJson<ErrorDto>(body);
					}
				}
				if (error != null) {
					if (pack.onError != null) {
						pack.onError(error);
					}
					else {
						SystemDialog.OpenDialogOneButton(error.errorTitle, error.errorMessage, () => SystemDialog.CloseDialog());
					}
					yield break;
				}
				entry.onReply(body);
			}
			if (pack.onComplete != null) {
				pack.onComplete();
			}
		}

		static async Task<HttpResponseMessage> Post(RequestTemplate request)
		{
			var content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
			HttpResponseMessage response = await client.PostAsync(WebUrl + request.className + "/" + request.methodName, content);
			await response.Content.LoadIntoBufferAsync();
			return response;
		}

		/// <summary>
		/// The object whose coroutines carry the packs; it lives across scenes.
		/// </summary>
		class Connector : SingletonMonoBehaviour<Connector>
		{
			protected override void AwakeSingleton()
			{
				DontDestroyOnLoad(gameObject);
			}
		}
	}
}
