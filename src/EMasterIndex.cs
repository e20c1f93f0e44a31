/*
 * Defines a set of keys and ties each one to a label string through LabelAttribute. Each label is
 * the member name in Pascal case with an M prefix, so CARD_LEVEL_UP carries MCardLevelUp. No
 * member has an explicit value, so values run from 0 in declaration order: CARD is 0 and
 * CARD_LEVEL_UP is 24.
 */
namespace Galmeza
{
    /// <summary>
    /// Values depend on position, so inserting or reordering members shifts every later value and
    /// breaks anything that stores or compares the number. Adding at the end keeps existing values;
    /// ABILITY_EFFECT_TEXT is currently last at 69.
    /// </summary>
    public enum EMasterIndex
    {
        [LabelAttribute ("MCard")]
        CARD,

        [LabelAttribute ("MCharacter")]
        CHARACTER,

        [LabelAttribute ("MGalmeza")]
        GALMEZA,

        [LabelAttribute ("MChain")]
        CHAIN,

        [LabelAttribute ("MSkill")]
        SKILL,

        [LabelAttribute ("MSkillCondition")]
        SKILL_CONDITION,

        [LabelAttribute ("MSkillEffect")]
        SKILL_EFFECT,

        [LabelAttribute ("MSkillLevel")]
        SKILL_LEVEL,

        [LabelAttribute ("MWeaponMotion")]
        WEAPON_MOTION,

        [LabelAttribute ("MClass")]
        CLASS,

        [LabelAttribute ("MPassive")]
        PASSIVE,

        [LabelAttribute ("MPassiveCondition")]
        PASSIVE_CONDITION,

        [LabelAttribute ("MPassiveEffect")]
        PASSIVE_EFFECT,

        [LabelAttribute ("MLegendia")]
        LEGENDIA,

        [LabelAttribute ("MLegendiaCondition")]
        LEGENDIA_CONDITION,

        [LabelAttribute ("MLegendiaTarget")]
        LEGENDIA_TARGET,

        [LabelAttribute ("MLegendiaEffect")]
        LEGENDIA_EFFECT,

        [LabelAttribute("MSerif")]
        SERIF,

        [LabelAttribute ("MDeck")]
        DECK,

        [LabelAttribute ("MQuiz")]
        QUIZ,

        [LabelAttribute ("MBoxGasha")]
        BOX_GASHA,

        [LabelAttribute ("MGasha")]
        GASHA,

        [LabelAttribute ("MGashaDraw")]
        GASHA_DRAW,

        [LabelAttribute ("MCardExp")]
        CARD_EXP,

        [LabelAttribute ("MCardLevelUp")]
        CARD_LEVEL_UP,

        [LabelAttribute ("MItem")]
        ITEM,

        [LabelAttribute ("MShop")]
        SHOP,

		/// <summary>
		/// V_LEVEL_UP and V_GADGET keep the single V as its own word in their labels, giving
		/// MVLevelUp and MVGadget.
		/// </summary>
		[LabelAttribute ("MVLevelUp")]
        V_LEVEL_UP,

		[LabelAttribute ("MLoginBonus")]
		LOGIN_BONUS,

		[LabelAttribute ("MEquipItem")]
		EQUIP_ITEM,

		[LabelAttribute ("MDeckLevelUp")]
		DECK_LEVEL_UP,

		[LabelAttribute ("MEvent")]
		EVENT,

		[LabelAttribute ("MChapter")]
		CHAPTER,

		[LabelAttribute ("MStage")]
		STAGE,

		[LabelAttribute ("MBattle")]
		BATTLE,

		[LabelAttribute ("MDrop")]
		DROP,

		[LabelAttribute ("MMission")]
		MISSION,

        [LabelAttribute ("MItemEffect")]
        ITEM_EFFECT,

		[LabelAttribute ("MCardAwaken")]
		CARD_AWAKEN,

		[LabelAttribute ("MBilling")]
		BILLING,

		[LabelAttribute ("MExternalConst")]
		EXTERNAL_CONST,

		[LabelAttribute ("MCpkFile")]
		CPK_FILE,

        [LabelAttribute ("MVGadget")]
        V_GADGET,

        [LabelAttribute ("MVGadgetEffect")]
        V_GADGET_EFFECT,

        [LabelAttribute ("MLegendiaHvEffect")]
        LEGENDIA_HV_EFFECT,

        [LabelAttribute ("MLegendiaLevelUp")]
        LEGENDIA_LEVEL_UP,

        [LabelAttribute ("MSpecialEffect")]
        SPECIAL_EFFECT,

        /// <summary>
        /// Short name parts become one capitalized word in the label: NG gives MNgWord, and SS, HV
        /// and CPK follow the same rule in their labels.
        /// </summary>
        [LabelAttribute("MNgWord")]
        NG_WORD,

		[LabelAttribute ("MWhiteWord")]
		WHITE_WORD,

        [LabelAttribute ("MHeroPowerMsg")]
        HERO_POWER_MSG,

        [LabelAttribute ("MSsUseCondition")]
        SS_USE_CONDITION,

        [LabelAttribute ("MBoostCampaign")]
        BOOST_CAMPAIGN,

        [LabelAttribute ("MQuest")]
        QUEST,

        [LabelAttribute ("MQuestBonus")]
        QUEST_BONUS,

        [LabelAttribute ("MParty")]
        PARTY,

        [LabelAttribute ("MPartyLevelUp")]
        PARTY_LEVEL_UP,

        [LabelAttribute ("MPartyExp")]
        PARTY_EXP,

        [LabelAttribute ("MGuardBreak")]
        GUARD_BREAK,

        [LabelAttribute ("MStageGimmick")]
        STAGE_GIMMICK,

        /// <summary>
        /// The three STG_GIMMICK labels use the short Stg spelling, while STAGE_GIMMICK above
        /// spells out MStageGimmick. The label is a separate string from the member name, so
        /// renaming a member leaves its label unchanged.
        /// </summary>
        [LabelAttribute ("MStgGimmickEffect")]
        STG_GIMMICK_EFFECT,

        [LabelAttribute ("MStgGimmickCondition")]
        STG_GIMMICK_CONDITION,

        [LabelAttribute ("MStgGimmickTarget")]
        STG_GIMMICK_TARGET,

        [LabelAttribute ("MCardAwakenEffect")]
        CARD_AWAKEN_EFFECT,

        [LabelAttribute ("MSale")]
        SALE,

        [LabelAttribute ("MSelectPack")]
        SELECT_PACK,

        [LabelAttribute ("MSelectGoods")]
        SELECT_GOODS,

        [LabelAttribute ("MAbility")]
        ABILITY,

        [LabelAttribute ("MPresentCampaign")]
        PRESENT_CAMPAIGN,

        [LabelAttribute ("MAbilityEffect")]
        ABILITY_EFFECT,

        [LabelAttribute ("MAbilityEffectText")]
        ABILITY_EFFECT_TEXT,
    }
}
