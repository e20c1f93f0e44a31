// Stand-in for the sound middleware that AtomSoundManager plays through (a device-level library that
// no registry serves). A source plays cues by name on a pool of voices; nothing sounds, and the
// source keeps the cues it is playing, a new cue taking the oldest voice when all are busy.
using System.Collections.Generic;

namespace Atom
{
	public class AtomSource
	{
		readonly List<string> cues = new List<string>();
		readonly int voices;

		public AtomSource(int voices)
		{
			this.voices = voices;
		}

		/// <summary>The cues playing, oldest first.</summary>
		public IReadOnlyList<string> Cues { get { return cues; } }
		public string Cue { get { return cues.Count == 0 ? null : cues[cues.Count - 1]; } }
		public bool IsPlaying { get { return cues.Count > 0; } }

		public void Play(string cue)
		{
			if (cues.Count == voices) cues.RemoveAt(0);
			cues.Add(cue);
		}

		public void Stop()
		{
			cues.Clear();
		}
	}
}
