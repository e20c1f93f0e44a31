namespace Galmeza
{
	public static class UniVersionManager
	{
		/// <summary>
		/// The version of the app: the client's assembly version.
		/// </summary>
		public static string GetVersion()
		{
			return typeof(UniVersionManager).Assembly.GetName().Version.ToString();
		}
	}
}
