/*
 * Serializable error record that carries a flag, a numeric type, a title and a message.
 */
using System;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class ErrorDto
	{
		public int errorFlag;
		public int errorType;
		public string errorTitle;
		public string errorMessage;
	}
}
