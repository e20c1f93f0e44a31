/*
 * Serializable named group that holds a list of GashaInfoDto entries.
 */
using System;
using System.Collections.Generic;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class GashaGroupDto
	{
		public string name;
		public List<GashaInfoDto> listGashaInfoDto;
	}
}
