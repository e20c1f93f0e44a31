/*
 * Builds the party selection screen from FestivalManager.selectionParty. It first loads every
 * party's banner asset bundle, then replaces any earlier buttons with one per party id and passes
 * each the user's joined party. Clicks go out through the public Action events, which are called
 * directly, so the owner must assign them before any click.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Galmeza
{
	/// <summary>
	/// The party selection screen: a banner button for each party, the joined one selected, and
	/// the back, help and web buttons.
	/// </summary>
	public class SelectPartyUi : CustomMonoBehaviour
	{
		[SerializeField]
		Text titleText;
		[SerializeField]
		Text descriptionText;
		[SerializeField]
		Transform buttonArea;
		[SerializeField]
		PartyButtonUi buttonPrefab;
		[SerializeField]
		ScrollRect scrollRect;

		public Action OnClickBackEvent;
		public Action<int> OnClickPartyEvent;
		public Action OnClickHelpEvent;
		public Action OnClickWebEvent;

		readonly List<PartyButtonUi> buttons = new List<PartyButtonUi>();

		/// <summary>
		/// Builds the screen from FestivalManager.selectionParty, with the banners loaded.
		/// </summary>
		public IEnumerator Initialize()
		{
			SelectionPartyDto party = FestivalManager.selectionParty;
			titleText.text = party.title;
			descriptionText.text = party.description;
			List<string> banners = party.listPartyId.ConvertAll(id => AssetBundleUtility.GetAssetBundlePath(AssetBundleType.partybanner, "party_banner_" + id));
			// Waits until every banner has loaded before any old button is removed or a new one is
			// built.
			yield return ResourceManager.LoadAssets(banners.ToArray());
			// Running Initialize again destroys the earlier buttons first, so no party appears
			// twice.
			foreach (PartyButtonUi old in buttons) {
				Destroy(old.gameObject);
			}
			buttons.Clear();
			foreach (int partyId in party.listPartyId) {
				PartyButtonUi button = Instantiate(buttonPrefab);
				button.transform.SetParent(buttonArea, false);
				button.Init(partyId);
				button.SetSelected(party.userPartyId);
				// The lambda reads OnClickPartyEvent at click time, so an event assigned after
				// Initialize still takes effect.
				button.SetOnClickEvent(id => OnClickPartyEvent(id));
				buttons.Add(button);
			}
		}

		public void SetScroll(float position)
		{
			// Unity's normalized range: 0 is the bottom of the content and 1 the top.
			scrollRect.verticalNormalizedPosition = position;
		}

		public void OnClickBack()
		{
			OnClickBackEvent();
		}

		public void OnClickHelp()
		{
			OnClickHelpEvent();
		}

		public void OnClickWeb()
		{
			OnClickWebEvent();
		}
	}
}
