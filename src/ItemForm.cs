using System;
using System.Collections.Generic;

namespace Galmeza
{
	/// <summary>
	/// The reply of ItemAction/showItemBox: the items the user holds.
	/// </summary>
	[Serializable]
	public class ItemForm
	{
		public List<ItemDto> listItemDto;
	}
}
