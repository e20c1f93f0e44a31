using System;
using System.Collections.Generic;

namespace Galmeza
{
	/// <summary>
	/// The special effects of a stage: those of its chapter that apply now. Init keeps a stage's
	/// effects while many cards are checked against them; Reset forgets them.
	/// </summary>
	public static class SpecialEffectManager
	{
		static MStage initStage;
		static List<MSpecialEffect> initEffects;

		public static void Init(MStage stage)
		{
			initStage = stage;
			initEffects = Effects(stage);
		}

		public static void Reset()
		{
			initStage = null;
			initEffects = null;
		}

		/// <summary>
		/// The stage's effects of the effect id (SpecialEffect.Type.ALL: of any id).
		/// </summary>
		public static List<MSpecialEffect> GetSpecialeffectData(MStage stage, int effectId)
		{
			List<MSpecialEffect> effects = stage == initStage && initEffects != null ? initEffects : Effects(stage);
			return effects.FindAll(x => effectId == (int)SpecialEffect.Type.ALL || x.effectId == effectId);
		}

		/// <summary>
		/// The stage's effects of the type whose target is the card's cid.
		/// </summary>
		public static List<MSpecialEffect> GetSpecialEffects(string strCid, MStage stage, SpecialEffect.Type type, SpecialEffect.Target target)
		{
			return GetSpecialeffectData(stage, (int)type).FindAll(x => (SpecialEffect.Target)x.target == target && Array.IndexOf(x.targetIds.Split(','), strCid) >= 0);
		}

		static List<MSpecialEffect> Effects(MStage stage)
		{
			long now = TimeUtility.FromDateTime(DateTime.Now);
			if (stage == null) {
				return new List<MSpecialEffect>();
			}
			return MasterDataSpecialEffect.GetAllSpecialEffectData().FindAll(x => x.chapterId == stage.chapterId && x.beginTime <= now && now < x.endTime);
		}
	}
}
