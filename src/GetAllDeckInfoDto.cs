/*
 * Parameterless request whose constructor only sets DeckAction and getAllDeckInfo as its target
 * names.
 */
using System;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class GetAllDeckInfoDto : RequestTemplate
	{
		public GetAllDeckInfoDto()
		{
			className = "DeckAction";
			methodName = "getAllDeckInfo";
		}
	}
}
