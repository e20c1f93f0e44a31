/*
 * Twelve message kinds, with AUTH fixed at 0 and the rest counting up to RETRY at 11. Each member
 * carries a lowercase label, for example join for JOIN.
 */
using UnityEngine;

namespace Galmeza
{
	public enum QUEST_MQTT_MESSAGE{
		[LabelAttribute("auth")]
		AUTH = 0,

		[LabelAttribute("list")]
		LIST,

		[LabelAttribute("create")]
		CREATE,

		[LabelAttribute("join")]
		JOIN,

		[LabelAttribute("leave")]
		LEAVE,

		[LabelAttribute("enemy")]
		ENEMY,

		[LabelAttribute("ready")]
		READY,

		[LabelAttribute("unready")]
		UNREADY,

		[LabelAttribute("start")]
		START,

		[LabelAttribute("damage")]
		DAMAGE,

		[LabelAttribute("fix")]
		FIX,

		[LabelAttribute("retry")]
		RETRY,
	}
}
