/*
 * Request with no fields; it only sets the inherited names FriendAction and recommendFriend.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class RecommendFriendDto : RequestTemplate
	{
		public RecommendFriendDto()
		{
			base.className = "FriendAction";
			base.methodName = "recommendFriend";
		}
	}
}
