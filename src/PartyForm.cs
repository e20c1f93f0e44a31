using System;

namespace Galmeza
{
	/// <summary>
	/// The reply of the party actions: the party selection and the message of a registration.
	/// </summary>
	[Serializable]
	public class PartyForm
	{
		public SelectionPartyDto selectionPartyDto;
		public string message;
	}
}
