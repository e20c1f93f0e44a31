using System;

namespace Galmeza
{
	/// <summary>
	/// One lazily created instance of T, built through its non-public constructor.
	/// </summary>
	public class Singleton<T> where T : class
	{
		private static T instance;

		public static T Instance
		{
			get
			{
				if (instance == null)
				{
					instance = (T)Activator.CreateInstance(typeof(T), true);
				}
				return instance;
			}
		}
	}
}
