/*
 * Event handler interface with start and end methods, each returning an IEnumerator.
 */
using System.Collections;
using UnityEngine.EventSystems;

namespace Galmeza
{
	public interface SequenceEvent : IEventSystemHandler
	{
		IEnumerator OnSequenceStart();
		IEnumerator OnSequenceEnd();

	}
}
