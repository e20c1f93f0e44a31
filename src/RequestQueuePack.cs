using System;
using System.Collections.Generic;

namespace Galmeza
{
	/// <summary>
	/// Requests sent one after another, each with the handler of its reply, and the callbacks of
	/// the whole pack.
	/// </summary>
	public class RequestQueuePack
	{
		public class Entry
		{
			public RequestTemplate request;
			public Action<string> onReply;
		}

		public readonly List<Entry> entries = new List<Entry>();
		public Action onComplete;
		public Action<ErrorDto> onError;
	}
}
