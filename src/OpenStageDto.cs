/*
 * Serializable stage id paired with a limitFlag integer and a limitMsg text.
 */
using System;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class OpenStageDto
	{
		public int stageId;
		public int limitFlag;
		public string limitMsg;
	}
}
