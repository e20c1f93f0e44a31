namespace Galmeza
{
	public static class TextUtility
	{
		/// <summary>
		/// How many times c occurs in text.
		/// </summary>
		public static int CountChar(string text, char c)
		{
			int count = 0;
			foreach (char x in text) {
				if (x == c) {
					count++;
				}
			}
			return count;
		}
	}
}
