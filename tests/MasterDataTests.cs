/*
 * Loads master tables through Data.LoadMaster and per-table CreateInstance, from files that
 * TestData writes under its Root. A table whose MD5 does not match, or whose file is gone, is
 * refused, while rows loaded earlier are kept. External constants are converted to the type of the
 * default passed in. Data.Save and Data.Load store and read values in per-key JSON files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Galmeza;
using Xunit;

public class MasterDataTests
{
	class Memo
	{
		public string text;
		public List<int> ids;
	}

	/// <summary>
	/// Eight tables get rows. The other ten are registered by type only, with no rows.
	/// </summary>
	static TestData AllTables()
	{
		return new TestData()
			.Master("MSkill", new MSkill { skillId = 10, name = "Slash" }, new MSkill { skillId = 11, name = "Guard" })
			.Master("MStage", new MStage { stageId = 101, name = "First", mode = MStage.Mode.BOSS })
			.Master("MCard", new MCard { cid = 4000000001L, strCid = "4000000001", rarity = 5 })
			.Master("MExternalConst", new MExternalConst { type = "DeckMax", value = "12" }, new MExternalConst { type = "Rate", value = "1.5" },
				new MExternalConst { type = "Url", value = "http://127.0.0.1/help" }, new MExternalConst { type = "Minus", value = "-3" })
			.Master("MDeck", new MDeck { deckId = 1, name = "Starter" })
			.Master("MChapter", new MChapter { chapterId = 1, category = MChapter.Category.BOSS_SECRET })
			.Master("MItem", new MItem { iid = 3, name = "Potion" })
			.Master("MLegendia", new MLegendia { lgdId = 7, name = "Crown" })
			.Master<MStgGimmickEffect>("MStgGimmickEffect")
			.Master<MStgGimmickTarget>("MStgGimmickTarget")
			.Master<MVGadget>("MVGadget")
			.Master<MVGadgetEffect>("MVGadgetEffect")
			.Master<MWeaponMotion>("MWeaponMotion")
			.Master<MWhiteWord>("MWhiteWord")
			.Master<MSpecialEffect>("MSpecialEffect")
			.Master<MAbilityEffect>("MAbilityEffect")
			.Master<MAbilityEffectText>("MAbilityEffectText")
			.Master<MSkillEffect>("MSkillEffect");
	}

	[Fact]
	public void LoaderLoadsEveryTableAndLooksRowsUp()
	{
		using (AllTables())
		{
			// Unknown ids such as skill 12 and chapter 2 are expected to give null, not throw.
			Assert.True(Data.LoadMaster());

			Assert.Equal("Guard", MasterDataSkill.GetSKillData(11).name);
			Assert.Null(MasterDataSkill.GetSKillData(12));
			Assert.Equal(MStage.Mode.BOSS, MasterDataStage.GetStageData(101).mode);
			Assert.Equal(5, MasterDataCard.GetCardData(4000000001L).rarity);
			Assert.Equal("Starter", MasterDataDeck.GetDeckData(1).name);
			Assert.Equal("Potion", MasterDataItem.GetItemData(3).name);
			Assert.Equal("Crown", MasterDataLegendia.GetLegendiaData(7).name);
			Assert.Null(MasterDataChapter.GetChapterData(2));
		}
	}

	[Fact]
	public void TableWhoseMd5DoesNotMatchIsRefused()
	{
		using (TestData data = AllTables())
		{
			// The first load passes. One appended byte then changes the file's MD5, so the same
			// load is refused.
			Assert.True(MasterDataSkill.CreateInstance(EMasterIndex.SKILL));
			File.AppendAllText(Path.Combine(data.Root, "master", "MSkill.bytes"), "x");
			// stderr is captured to read the failure message and restored in finally even if an
			// assertion fails.
			TextWriter stderr = Console.Error;
			var errors = new StringWriter();
			Console.SetError(errors);
			try
			{
				Assert.False(MasterDataSkill.CreateInstance(EMasterIndex.SKILL));
				Assert.False(Data.LoadMaster());
			}
			finally
			{
				Console.SetError(stderr);
			}
			Assert.Contains("失敗:MSkillファイルのMD5の値が違います", errors.ToString());
			// The rows loaded before stay.
			Assert.Equal("Slash", MasterDataSkill.GetSKillData(10).name);
			// A missing file fails the load too.
			File.Delete(Path.Combine(data.Root, "master", "MDeck.bytes"));
			Assert.False(MasterDataDeck.CreateInstance(EMasterIndex.DECK));
		}
	}

	[Fact]
	public void ExternalConstantsAreTypedWithTheDefaultForMissingKeys()
	{
		using (AllTables())
		{
			Data.LoadMaster();
			// The default's type picks the parse: "12" becomes int or uint, and "1.5" becomes
			// float. A missing key returns the default unchanged.
			Assert.Equal(12, TextManager.GetExternalConstxtText("DeckMax", 0));
			Assert.Equal(12u, TextManager.GetExternalConstxtText("DeckMax", 0u));
			Assert.Equal(1.5f, TextManager.GetExternalConstxtText("Rate", 0f));
			Assert.Equal("http://127.0.0.1/help", TextManager.GetExternalConstxtText("Url", "none"));
			Assert.Equal(-3, TextManager.GetExternalConstxtText("Minus", 0));
			// "-3" cannot be a uint, so the conversion throws OverflowException instead of falling
			// back to the default.
			Assert.Throws<OverflowException>(() => TextManager.GetExternalConstxtText("Minus", 0u));
			Assert.Equal(8, TextManager.GetExternalConstxtText("Missing", 8));
			Assert.Equal("none", TextManager.GetExternalConstxtText("Missing", "none"));
		}
	}

	[Fact]
	public void StoredValuesAreReadBackFromTheirFiles()
	{
		using (TestData data = new TestData())
		{
			// Before any save, Load returns the given default.
			Assert.Equal("none", Data.Load(Data.Key.USER_LOG, "none"));
			Data.Save(Data.Key.USER_LOG, "title,2026\n");
			Data.Save(Data.Key.MASTER_VERSION, 42);
			Data.Save(Data.Key.RESTART_STATE, new Memo { text = "stage", ids = new List<int> { 1, 2 } });

			// Each key is stored as data/<key>.json under the test root.
			Assert.True(File.Exists(Path.Combine(data.Root, "data", "MASTER_VERSION.json")));
			// A string with a newline, an int and an object holding a list all come back equal.
			Assert.Equal("title,2026\n", Data.Load(Data.Key.USER_LOG, string.Empty));
			Assert.Equal(42, Data.Load(Data.Key.MASTER_VERSION, -1));
			Memo memo = Data.Load<Memo>(Data.Key.RESTART_STATE, null);
			Assert.Equal("stage", memo.text);
			Assert.Equal(new List<int> { 1, 2 }, memo.ids);
		}
	}
}
