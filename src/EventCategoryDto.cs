/*
 * Serializable pairing of a category number with its OpenEventDto and a newFlag integer.
 */
using System;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class EventCategoryDto
	{
		public int category;
		public OpenEventDto openEventDto;
		public int newFlag;
	}
}
