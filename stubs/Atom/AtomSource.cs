// Stand-in for the sound middleware that AtomSoundManager plays through (a device-level library that
// no registry serves). A source plays cues by name; nothing sounds, and the source keeps the cue it
// is playing.
namespace Atom
{
	public class AtomSource
	{
		public string Cue { get; private set; }
		public bool IsPlaying { get; private set; }

		public void Play(string cue)
		{
			Cue = cue;
			IsPlaying = true;
		}

		public void Stop()
		{
			IsPlaying = false;
		}
	}
}
