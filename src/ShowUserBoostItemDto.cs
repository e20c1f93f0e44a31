/*
 * Request with no fields; it only sets the inherited names ItemAction and showUserBoostItem.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowUserBoostItemDto : RequestTemplate
	{
		public ShowUserBoostItemDto()
		{
			base.className = "ItemAction";
			base.methodName = "showUserBoostItem";
		}
	}
}
