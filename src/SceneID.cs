/*
 * Scene keys, each tied by LabelAttribute to a label string that in most cases matches the member
 * name. Values are implicit: None is 0 and RareDropDia is 46, so Max lands at 47.
 */
namespace Galmeza
{
	public enum SceneID
	{
		[LabelAttribute("")]
		None,
		[LabelAttribute("AppBoot")]
		AppBoot,
		[LabelAttribute("Resident")]
		Resident,
		[LabelAttribute("Debug")]
		Debug,
		[LabelAttribute("TermsOfService")]
		TermsOfService,
		[LabelAttribute("Title")]
		Title,
		[LabelAttribute("Battle")]
		Battle,
		[LabelAttribute("DeckBrowse")]
		DeckBrowse,
		[LabelAttribute("Home")]
		Home,
		[LabelAttribute("CardBrowse")]
		CardBrowse,
		[LabelAttribute("MyCardGalmezaSelect")]
		MyCardGalmezaSelect,
		[LabelAttribute("WarsTop")]
		WarsTop,
		[LabelAttribute("StageSelect")]
		StageSelect,
		[LabelAttribute("Gasha")]
		Gasha,
		[LabelAttribute("MapSelect")]
		MapSelect,
		[LabelAttribute("TeamCheck")]
		TeamCheck,
		[LabelAttribute("Shop")]
		Shop,
		[LabelAttribute("Mission")]
		Mission,
		[LabelAttribute("Present")]
		Present,
		[LabelAttribute("Quiz")]
		Quiz,
		[LabelAttribute("TestCardList")]
		TestCardList,
		[LabelAttribute("TestCardListCreate")]
		TestCardListCreate,
		[LabelAttribute("Record")]
		Record,	
		[LabelAttribute("LegendiaBrowse")]
		LegendiaBrowse,	
		[LabelAttribute("Friend")]
		Friend,
		[LabelAttribute("MyCollection")]
		MyCollection,
		[LabelAttribute("FriendHome")]
		FriendHome,
		[LabelAttribute("Opening")]
		Opening,
		[LabelAttribute("ReceiveHistory")]
		ReceiveHistory,
		[LabelAttribute("PowerupSelect")]
		PowerupSelect,
		[LabelAttribute("Load")]
		Load,
		[LabelAttribute("EditFavoriteTeam")]
		EditFavoriteTeam,
		[LabelAttribute("CutSceneEvent")]
		CutSceneEvent,
		[LabelAttribute("QuestSelect")]
		QuestSelect,
		[LabelAttribute("CooperationQuestBase")]
		CooperationQuestBase,

		[LabelAttribute("SelectParty")]
		SelectParty,

		[LabelAttribute("Phrase")]
		Phrase,

        [LabelAttribute("LayerTest")]
        LayerTest,

		[LabelAttribute("DeckGalmezaSelect")]
		DeckGalmezaSelect,	

		[LabelAttribute("DeckCardSelect")]
		DeckCardSelect,		

        /// <summary>
        /// The label is PosessionDeckList while the member is PosessionDeck, so the label and the
        /// member name differ here.
        /// </summary>
        [LabelAttribute("PosessionDeckList")]
        PosessionDeck,

		[LabelAttribute("SoloQuestBase")]
		SoloQuestBase,

        [LabelAttribute("Loop")]
        Loop,

        [LabelAttribute("LegendiaEquip")]
        LegendiaEquip,

        [LabelAttribute("SpecialShop")]
        SpecialShop,

        [LabelAttribute("ItemSetSelect")]
		ItemSetSelect,
        
        [LabelAttribute("RareDropDia")]
        RareDropDia,

		/// <summary>
		/// Max has no label, and its value, 47, equals the number of scenes before it. New scenes
		/// go above it to keep that true.
		/// </summary>
		Max
	}

}
