/*
 * Request with no fields; it only sets the inherited names EquipItemAction and showUserEqItem.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowUserEqItemDto : RequestTemplate
	{
		public ShowUserEqItemDto()
		{
			base.className = "EquipItemAction";
			base.methodName = "showUserEqItem";
		}
	}
}
