/*
 * Serializable login bonus: a name, an lbType, a day, an awakenCid, the remaining days and a list
 * of LoginBonusViewDto entries.
 */
using System;
using System.Collections.Generic;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class LoginBonusDto
	{
		public string name;
		public int lbType;
		public int day;
		public long awakenCid;
		public int remainingDays;
		public List<LoginBonusViewDto> listLoginBonusViewDto;
	}
}
