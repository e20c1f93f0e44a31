/*
 * Request with no fields; it only sets the inherited names ItemAction and showItemBox.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowItemBoxDto : RequestTemplate
	{
		public ShowItemBoxDto()
		{
			base.className = "ItemAction";
			base.methodName = "showItemBox";
		}
	}
}
