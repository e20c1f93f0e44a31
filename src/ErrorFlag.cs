namespace Galmeza
{
	/// <summary>
	/// The values of ErrorDto.errorFlag.
	/// </summary>
	public static class ErrorFlag
	{
		/// <summary>
		/// The error is final: the screen that asked gives up.
		/// </summary>
		public const int SystemComplete = 1;
	}
}
