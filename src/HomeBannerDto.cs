/*
 * Serializable banner: an image file, a url, begin and end times, a list order, a sale id and a
 * message.
 */
using System;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class HomeBannerDto
	{
		public string imgFile;
		public string url;
		public long beginTime;
		public long endTime;
		public int listOrder;
		public int saleId;
		public string bannerMsg;
	}
}
