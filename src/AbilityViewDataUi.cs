using UnityEngine;
using UnityEngine.UI;

namespace Galmeza
{
	/// <summary>
	/// A row of a card's ability.
	/// </summary>
	public class AbilityViewDataUi : CustomMonoBehaviour
	{
		[SerializeField]
		Text nameText;
		[SerializeField]
		Text descriptionText;

		public void Initialize(MAbilityEffectText ability)
		{
			nameText.text = ability.name;
			descriptionText.text = ability.description;
		}
	}
}
