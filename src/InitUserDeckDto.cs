/*
 * Parameterless request whose constructor sets UserAction and initUserDeck as its target names.
 */
using System;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class InitUserDeckDto : RequestTemplate
	{
		public InitUserDeckDto()
		{
			className = "UserAction";
			methodName = "initUserDeck";
		}
	}
}
