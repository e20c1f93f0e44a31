/*
 * Serializable description of one event: ids, a name, a chapter id, three long time fields,
 * ordering and flag integers, and text fields. It also holds lists of RankTextDto entries, deck
 * ids and tutorial strings, plus an MChapter reference. Any field left unset keeps its C# default
 * of zero or null.
 */
using System;
using System.Collections.Generic;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class EventDto
	{
		public int eventPk;
		public int eventId;
		public string name;
		public int chapterId;
		public long beginTime;
		public long endTime;
		public long closeTime;
		public int weekFlag;
		public string urlInfo;
		public int categoryOrder;
		public int listOrder;
		public int orderFlag;
		public int shopFlag;
		public string resalseInfo;
		public List<RankTextDto> listRankText;
		public List<int> listDeckId;
		public List<string> tutorialInfo;
		public int clearFlag;
		public int limitFlag;
		public string limitMsg;
		public string iconFile;
		public MChapter mChapter;
	}
}
