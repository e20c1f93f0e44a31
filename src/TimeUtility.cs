using System;

namespace Galmeza
{
	/// <summary>
	/// Times as the server keeps them: milliseconds since 1970-01-01 UTC.
	/// </summary>
	public static class TimeUtility
	{
		public static long FromDateTime(DateTime time)
		{
			return new DateTimeOffset(time).ToUnixTimeMilliseconds();
		}

		/// <summary>
		/// When the day of the login ends: the next local midnight after it.
		/// </summary>
		public static long NextLoginTime(long loginTime)
		{
			DateTime login = DateTimeOffset.FromUnixTimeMilliseconds(loginTime).LocalDateTime;
			return FromDateTime(login.Date.AddDays(1));
		}
	}
}
