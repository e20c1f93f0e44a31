/*
 * Drives BattleRequest, the skill resolver and BattleTimeControl against the sample data and a
 * local TestServer. The Start and End helpers send a request and run frames until its success or
 * error callback fires, and Record reads the saved resume state. The tests check which stages keep
 * a resume record, what a battle end returns and which routes it calls after. They check that
 * skill effects become results that change units only when SetBattleSkillResult applies them, and
 * how the static time scales multiply. Static time scales and victory mode are reset in finally
 * blocks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galmeza;
using UnityEngine;
using Xunit;

public class BattleTests
{
	/// <summary>
	/// Returns the error, or null when the start succeeded. RunUntil stops on whichever callback
	/// fires first.
	/// </summary>
	static ErrorDto Start(int stageId, int deckId, int retryFlag)
	{
		bool done = false;
		ErrorDto error = null;
		BattleRequest.Start(stageId, deckId, retryFlag, () => done = true, e => error = e);
		Assert.True(TestServer.RunUntil(() => done || error != null));
		return error;
	}

	/// <summary>
	/// Reads the resume state saved under RESTART_STATE, with null as the default.
	/// </summary>
	static Restart Record()
	{
		return Data.Load<Restart>(Data.Key.RESTART_STATE, null);
	}

	[Fact]
	public void StartAndResumeKeepTheBattleAndItsResumeRecord()
	{
		using (new TestData().Sample())
		using (TestServer server = new TestServer())
		{
			TestScenes.LoadUser();
			// A first start of stage 101 succeeds and loads its stage master and the deck's cards.
			// It saves a resume record for stage 101, deck 1, with state RESTART.
			Assert.Null(Start(101, 1, ApiConst.BATTLE_START_FRIST));
			Assert.Equal(new[] { 101, 2 }, new[] { BattleStageManager.info.stageId, BattleStageManager.info.listBattleDto.Count });
			Assert.Equal("Outpost", BattleStageManager.mStage.name);
			Assert.Equal("Grunt", DeckManager.GetUserCardDataFromId(4000000101).mCard.name);
			Assert.Equal((101, 1, Restart.State.RESTART), (Record().stageId, Record().deckId, Record().state));
			// A first start does not call the party selection route. A resumed start does, as
			// checked further down.
			Assert.DoesNotContain("PartyAction/showSelectionParty", server.Server.Routes);

			// A boss stage keeps no resume record.
			Assert.Null(Start(102, 1, ApiConst.BATTLE_START_FRIST));
			// The record from stage 101 is still there after the start of stage 102, so stage 102
			// neither wrote nor cleared it.
			Assert.Equal(101, Record().stageId);

			// Resetting the cards with a blank DeckForm first lets the count of seven below show
			// that Restart fetched them again.
			DeckManager.CardsUpdate(new DeckForm());
			bool resumed = false;
			BattleRequest.Restart(102, () => resumed = true);
			Assert.True(TestServer.RunUntil(() => resumed));
			Assert.Equal(7, DeckManager.GetAllUserCard().Count);
			// Starting with BATTLE_START_RES resumes the battle, and this path calls
			// showSelectionParty.
			Assert.Null(Start(102, 1, ApiConst.BATTLE_START_RES));
			Assert.Contains("PartyAction/showSelectionParty", server.Server.Routes);

			// Deck 9 is refused with ERR_BATTLE_DECK_CARD, and the refusal also clears the resume
			// record, leaving stageId 0.
			ErrorDto refused = Start(101, 9, ApiConst.BATTLE_START_FRIST);
			Assert.Equal(ErrorTypeConst.ERR_BATTLE_DECK_CARD, refused.errorType);
			Assert.Equal(0, Record().stageId);
		}
	}

	/// <summary>
	/// Ends with a clear time of 65.5 seconds and fails the test on any error.
	/// </summary>
	static BattleForm End(int stageId, BattleRequest.Flag flag)
	{
		BattleForm form = null;
		ErrorDto error = null;
		BattleRequest.End(stageId, flag, 65.5f, f => form = f, e => error = e);
		Assert.True(TestServer.RunUntil(() => form != null || error != null));
		Assert.Null(error);
		return form;
	}

	[Fact]
	public void EndBringsTheRecordBonusesAndDeckLevelUp()
	{
		using (new TestData().Sample())
		using (TestServer server = new TestServer())
		{
			TestScenes.LoadUser();
			Start(101, 1, ApiConst.BATTLE_START_FRIST);
			// A boss damage record saved during the battle. The next start resets it, as checked
			// further down.
			BattleRecordManager.Save("DAMAGE_BOSS", 300);
			BattleForm form = End(101, BattleRequest.Flag.BATTLE_CLEAR);
			Assert.Empty(form.battleClearDto.listBossBonusDto);
			Assert.Empty(form.battleClearDto.listDropBonusDto);
			// Stage 101 clears with no boss or drop bonus, and with an ITEM then a GEM stage-clear
			// bonus.
			Assert.Equal(new[] { "ITEM", "GEM" }, form.battleClearDto.listStageClearBonusDto.Select(b => b.type));
			// DeckLvUpDialog.prevDeck keeps the deck as it was before the end, at level 1, while
			// the deck data now reports level 2.
			Assert.Equal(1, DeckLvUpDialog.prevDeck.level);
			Assert.Equal(2, DeckManager.GetDeckData(1).mDeckLevelUp.level);
			// A cleared battle removes the resume record.
			Assert.Equal(0, Record().stageId);
			// The clear time is kept in milliseconds: 65.5 × 1000 = 65500.
			Assert.Equal(65500, WarsManager.ClearTime(101));
			// Clearing an ordinary stage does not register tutorial progress.
			Assert.DoesNotContain("UserAction/registTutorial", server.Server.Routes);

			Start(TutorialManager.TutorialStageId_1, 1, ApiConst.BATTLE_START_FRIST);
			// A new start resets the saved boss damage, so the default 0 comes back.
			Assert.Equal(0, BattleRecordManager.Load("DAMAGE_BOSS", 0));
			// Clearing the route log leaves only the requests made by this End.
			server.Server.Routes.Clear();
			// Resetting the tutorial stage neither registers the tutorial nor calls showOpenEvent,
			// but it still fetches all deck info.
			End(TutorialManager.TutorialStageId_1, BattleRequest.Flag.BATTLE_RESET);
			Assert.DoesNotContain("UserAction/registTutorial", server.Server.Routes);
			Assert.DoesNotContain("BattleAction/showOpenEvent", server.Server.Routes);
			Assert.Contains("DeckAction/getAllDeckInfo", server.Server.Routes);

			Start(TutorialManager.TutorialStageId_1, 1, ApiConst.BATTLE_START_FRIST);
			End(TutorialManager.TutorialStageId_1, BattleRequest.Flag.BATTLE_CLEAR);
			// Clearing the tutorial stage does call registTutorial.
			Assert.Contains("UserAction/registTutorial", server.Server.Routes);
		}
	}

	/// <summary>
	/// Builds a skill master row whose effects are named by effect row ids joined with commas.
	/// </summary>
	static MSkill SkillOf(int skillId, params string[] effectIds)
	{
		return new MSkill { skillId = skillId, name = "Skill" + skillId, skillEffectIds = string.Join(",", effectIds) };
	}

	/// <summary>
	/// Builds an effect row. The id is the key a skill lists, effectId picks the effect, and unset
	/// arguments are "0".
	/// </summary>
	static MSkillEffect Effect(int id, int effectId, string arg1, string arg2 = "0", string arg3 = "0")
	{
		return new MSkillEffect { skillEffectId = id, effectId = effectId, effectArg1 = arg1, effectArg2 = arg2, effectArg3 = arg3 };
	}

	[Fact]
	public void SkillsResolveIntoResultsAppliedOnlyWhenSet()
	{
		// Skill 5 lists row 99, which has no row, and skill 7 lists row 3 twice. The assertions
		// below show what each effect does: 1 damage, 2 one result per player unit, 22 heal, 51
		// and 50 action gauge, 40 draw, 44 shield hits, 43 discards, and 35 and 36 stat changes
		// with a third argument of 3.
		using (new TestData().Sample()
			.Master("MSkill", SkillOf(1, "1"), SkillOf(2, "2"), SkillOf(3, "3"), SkillOf(4, "4", "5"), SkillOf(5, "6", "99"), SkillOf(6, "7"), SkillOf(7, "3", "3"), SkillOf(8, "8", "9", "10", "11"), SkillOf(9, "12", "13"))
			.Master("MSkillEffect", Effect(1, 1, "200"), Effect(2, 2, "100"), Effect(3, 22, "50"), Effect(4, 51, "30"), Effect(5, 50, "20"), Effect(6, 40, "2"), Effect(7, 1, "100", "1"),
				Effect(8, 44, "50"), Effect(9, 44, "100"), Effect(10, 43, "2"), Effect(11, 43, "3"), Effect(12, 35, "atk", "30", "3"), Effect(13, 36, "def", "-20", "3")))
		using (new TestServer())
		{
			TestScenes.LoadUser();
			Start(101, 1, ApiConst.BATTLE_START_FRIST);
			var host = new GameObject("Battle");
			host.AddComponent<BattleManager>();
			// One frame is run after adding BattleManager, before its units are read.
			Host.RunFrame();
			try
			{
				List<BattleUnit> players = BattleManager.GetBattleUnits(BattleUnit.Type.PLAYER);
				BattleUnit grunt = BattleManager.GetEnemyBattleUnits(BattleUnit.Type.PLAYER).Single();
				// Deck 1 fields three player units in this order, and the enemy side is a single
				// Grunt.
				Assert.Equal(new[] { 1000000001L, 1000000002L, 1000000071L }, players.Select(p => p.card.tUserCard.cid));

				// ExeBattleSkill only computes the result. The grunt's hp is still full until
				// SetBattleSkillResult applies it.
				BattleSkillResult hit = BattleSkillManager.ExeBattleSkill(players[0], MasterDataSkill.GetSKillData(1), Weapon.Attribute.NONE, BattleActionEvent.ActionEventSkillType.ACTION);
				BSDamageResult damage = Assert.IsType<BSDamageResult>(hit.results.Single());
				Assert.Same(grunt, hit.targetEnemy);
				// With argument 200 the damage is atk × 2 − def / 2 in integer maths. For example,
				// atk 100 against def 40 gives 200 − 20 = 180.
				Assert.Equal(players[0].atk * 2 - grunt.def / 2, damage.damage);
				Assert.Equal(grunt.hpMax, grunt.hp);
				BattleSkillManager.SetBattleSkillResult(hit);
				// hp does not go below 0.
				Assert.Equal(Math.Max(0, grunt.hpMax - damage.damage), grunt.hp);

				// Cast by the grunt, skill 2 gives one result for each of the three player units.
				BattleSkillResult sweep = BattleSkillManager.ExeBattleSkill(grunt, MasterDataSkill.GetSKillData(2), Weapon.Attribute.NONE, BattleActionEvent.ActionEventSkillType.AUTO);
				Assert.Equal(3, sweep.results.Count);
				BattleSkillManager.SetBattleSkillResult(sweep);
				// Skill 3 heals the unit with the lowest hp fraction by half its hpMax, capped at
				// hpMax. For example, 400 of 1000 hp becomes 900.
				BattleUnit weakest = players.OrderBy(p => (float)p.hp / p.hpMax).First();
				int before = weakest.hp;
				BattleSkillManager.SetBattleSkillResult(BattleSkillManager.ExeBattleSkill(players[2], MasterDataSkill.GetSKillData(3), Weapon.Attribute.NONE, BattleActionEvent.ActionEventSkillType.ACTION));
				Assert.Equal(Math.Min(weakest.hpMax, before + weakest.hpMax / 2), weakest.hp);

				BattleSkillResult gauges = BattleSkillManager.ExeBattleSkill(players[1], MasterDataSkill.GetSKillData(4), Weapon.Attribute.NONE, BattleActionEvent.ActionEventSkillType.COMBO);
				BattleSkillManager.SetBattleSkillResult(gauges);
				// Skill 4 sets an ally's action gauge to 30, and the grunt's gauge is 0 after
				// effect 50 with argument 20.
				Assert.Equal(30, gauges.results.OfType<BSActionUpResult>().First().targetUnit.actionGauge);
				Assert.Equal(0, grunt.actionGauge);

				// True for skill 5, which has a draw effect, and false for the damage-only skill
				// 1. Row 99 in skill 5 yields no result, which leaves one draw result with no
				// target unit.
				Assert.True(BattleSkillManager.CheckDrawBattleSkill(MasterDataSkill.GetSKillData(5)));
				Assert.False(BattleSkillManager.CheckDrawBattleSkill(MasterDataSkill.GetSKillData(1)));
				BattleSkillResult draw = BattleSkillManager.ExeBattleSkill(players[0], MasterDataSkill.GetSKillData(5), Weapon.Attribute.NONE, BattleActionEvent.ActionEventSkillType.ACTION);
				Assert.Null(Assert.IsType<BSDrawResult>(draw.results.Single()).targetUnit);
				BattleSkillManager.SetBattleSkillResult(draw);
				// The draw with argument 2 leaves the player's hand at 2.
				Assert.Equal(2, BattleManager.Instance.hands[BattleUnit.Type.PLAYER]);

				// Two heals, two shield hits and two discards in one skill stay in range.
				players[1].hp = players[1].hpMax * 3 / 4;
				BattleSkillManager.SetBattleSkillResult(BattleSkillManager.ExeBattleSkill(players[1], MasterDataSkill.GetSKillData(7), Weapon.Attribute.NONE, BattleActionEvent.ActionEventSkillType.ACTION));
				// From 3/4 hp, two 50% heals in one skill stop at hpMax.
				Assert.Equal(players[1].hpMax, players[1].hp);
				grunt.dhp = 70;
				BattleManager.Instance.hands[BattleUnit.Type.ENEMY] = 2;
				BattleSkillManager.SetBattleSkillResult(BattleSkillManager.ExeBattleSkill(players[0], MasterDataSkill.GetSKillData(8), Weapon.Attribute.NONE, BattleActionEvent.ActionEventSkillType.ACTION));
				// Shield hits of 50 and 100 against a shield of 70, and discards of 2 and 3 from a
				// hand of 2, both stop at 0.
				Assert.Equal((0, 0), (grunt.dhp, BattleManager.Instance.hands[BattleUnit.Type.ENEMY]));

				// Skill 9 raises atk by 30% and lowers the grunt's def by 20%, and the next hit
				// uses both. For example, atk 100 and def 40 give 130 × 2 − 32 / 2 = 244.
				BattleSkillManager.SetBattleSkillResult(BattleSkillManager.ExeBattleSkill(players[0], MasterDataSkill.GetSKillData(9), Weapon.Attribute.NONE, BattleActionEvent.ActionEventSkillType.ACTION));
				BattleSkillResult buffed = BattleSkillManager.ExeBattleSkill(players[0], MasterDataSkill.GetSKillData(1), Weapon.Attribute.NONE, BattleActionEvent.ActionEventSkillType.ACTION);
				Assert.Equal(players[0].atk * 130 / 100 * 2 - grunt.def * 80 / 100 / 2, Assert.IsType<BSDamageResult>(buffed.results.Single()).damage);

				BattleComboManager.isVictoryMode = true;
				// In victory mode, skill 6 is asserted not to be critical.
				Assert.False(BattleSkillManager.ExeBattleSkill(players[0], MasterDataSkill.GetSKillData(6), Weapon.Attribute.NONE, BattleActionEvent.ActionEventSkillType.ACTION).isCritical);
			}
			finally
			{
				// Victory mode is static, so it is reset, and the battle object destroyed, even
				// when an assertion fails.
				BattleComboManager.isVictoryMode = false;
				UnityEngine.Object.DestroyImmediate(host);
			}
		}
	}

	[Fact]
	public void BattleTimeMultipliesItsScales()
	{
		try
		{
			// With these values the game total is 6 (2 × 3) and the world total is 1.5 (3 × 0.5).
			BattleTimeControl.gameTimeScale = 2f;
			BattleTimeControl.fastFowardTimeScale = 3f;
			BattleTimeControl.eventTimeScale = 0.5f;
			Assert.Equal(6f, BattleTimeControl.GameTotalTimeScale);
			Assert.Equal(1.5f, BattleTimeControl.WorldTotalTimeScale);
			// An instance built with true follows the game total: 0.5 × 6 = 3. The default
			// instance follows the world total: 0.5 × 1.5 = 0.75.
			var game = new BattleTimeControl(true) { timeScale = 0.5f };
			Assert.Equal(3f, game.totalTimeScale);
			Assert.Equal(0.75f, new BattleTimeControl { timeScale = 0.5f }.totalTimeScale);
			Host.RunFrame();
			// The delta times are the frame's Time.deltaTime scaled by those totals.
			Assert.Equal(6f * Time.deltaTime, BattleTimeControl.GameDeltaTime);
			Assert.Equal(1.5f * Time.deltaTime, BattleTimeControl.WorldDeltaTime);

			var host = new GameObject("Battle");
			host.AddComponent<BattleManager>();
			// With a pause scale of 0 the instance's clock stays at 0 for a frame. Back at 1, one
			// frame advances GetTime by 6 × deltaTime, compared to four decimal places.
			BattleTimeControl.pauseTimeScale = 0f;
			Host.RunFrame();
			Assert.Equal(0f, game.GetTime());
			BattleTimeControl.pauseTimeScale = 1f;
			Host.RunFrame();
			Assert.Equal(6f * Time.deltaTime, game.GetTime(), 4);
			UnityEngine.Object.DestroyImmediate(host);
		}
		finally
		{
			// All four static scales go back to 1 even on failure, so later tests see unscaled
			// time.
			BattleTimeControl.gameTimeScale = BattleTimeControl.fastFowardTimeScale = BattleTimeControl.eventTimeScale = BattleTimeControl.pauseTimeScale = 1f;
		}
	}
}
