using System;

namespace Galmeza
{
	/// <summary>
	/// A request to the game server: the action class and method it calls. The public fields of
	/// a subclass are the request's parameters.
	/// </summary>
	[Serializable]
	public class RequestTemplate
	{
		public string className;
		public string methodName;
	}
}
