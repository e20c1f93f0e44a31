namespace Galmeza
{
	/// <summary>
	/// The in-app web view. The view itself is the device's; here it keeps the page it shows and
	/// whether it is open.
	/// </summary>
	public class WebViewManager : SingletonMonoBehaviour<WebViewManager>
	{
		bool isOpen;
		internal string url;

		public bool IsOpen
		{
			get { return isOpen; }
		}

		public static void OpenWebView(string url)
		{
			Instance.url = url;
			Instance.isOpen = true;
		}

		public void OnClickWebViewClose()
		{
			isOpen = false;
			url = null;
		}
	}
}
