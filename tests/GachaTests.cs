/*
 * Exercises gacha presentation components: the draw animation manager, card sounds, the normal and
 * fusion result screens, and a cut-in effect. Each component is added to an inactive GameObject,
 * and its private fields are set by name with Host.SetField. It is activated only after that, so
 * the component's Unity start-up callbacks see the wiring. Time is advanced with Host.RunFrame
 * through Frames. Result tests load the sample master data so that the card helper can read master
 * card 1000000001.
 */
using System.Collections.Generic;
using System.Linq;
using Galmeza;
using Galmeza.Example;
using UnityEngine;
using UnityEngine.UI;
using uTools;
using Xunit;

public class GachaTests
{
	/// <summary>
	/// Runs seconds * 30 frames. For example, 1f gives 30 RunFrame calls and 0.5f gives 15.
	/// </summary>
	static void Frames(float seconds)
	{
		for (int i = 0; i < seconds * 30; i++) Host.RunFrame();
	}

	[Fact]
	public void DrawAnimationPlaysEndsAndThundersTenTimes()
	{
		var root = new GameObject("GetNewCard");
		root.SetActive(false);
		GetNewCardBackManager manager = root.AddComponent<GetNewCardBackManager>();
		var animators = new Dictionary<string, Animator>();
		foreach (string name in new[] { "backgroundAnimator", "cameraAnimator", "normalEffectAnimator", "rareEffectAnimator" })
		{
			// Each animator is stored in the dictionary and also set into the manager field of the
			// same name.
			Host.SetField(manager, name, animators[name] = Scenes.Part<Animator>(root, name));
		}
		root.SetActive(true);
		try
		{
			Assert.False(animators["normalEffectAnimator"].gameObject.activeSelf);
			// A low value is set first so that StartLotteryAnimation can be seen resetting ambient
			// intensity to 1.
			RenderSettings.ambientIntensity = 0.2f;
			manager.StartLotteryAnimation(false);
			Assert.True(animators["rareEffectAnimator"].gameObject.activeSelf);
			Assert.False(animators["normalEffectAnimator"].gameObject.activeSelf);
			Assert.True(animators["cameraAnimator"].GetCurrentAnimatorStateInfo(0).IsName("Lottery"));
			Assert.Equal(1f, RenderSettings.ambientIntensity);
			Assert.False(manager.IsEndAnimation());
			// Roughly 1.1 seconds of frames are expected to end the lottery animation.
			// StartLoopAnimation then keeps it ended and shows the normal effect.
			Frames(1.1f);
			Assert.True(manager.IsEndAnimation());
			manager.StartLoopAnimation(true);
			Assert.True(manager.IsEndAnimation());
			Assert.True(animators["normalEffectAnimator"].gameObject.activeSelf);

			// The first thunderSwitch after stopping sound yields no cue within a second. After
			// the second call, 2 or 3 se_104 cues arrive in the first second, and the count is
			// expected to stop at exactly ten after five more seconds.
			AtomSoundManager.se.Stop();
			manager.thunderSwitch();
			Frames(1f);
			Assert.Empty(AtomSoundManager.se.Cues);
			manager.thunderSwitch();
			Frames(1f);
			int early = AtomSoundManager.se.Cues.Count;
			Assert.InRange(early, 2, 3);
			Frames(5f);
			Assert.Equal(Enumerable.Repeat("se_104", 10), AtomSoundManager.se.Cues);
		}
		finally
		{
			Object.DestroyImmediate(root);
		}
	}

	[Fact]
	public void RarityAndDuplicateSounds()
	{
		var card = new GameObject("Card");
		card.SetActive(false);
		GetCardUi ui = card.AddComponent<GetCardUi>();
		// The lightning object is set before activation, like the other wired fields.
		GameObject lightning = TestScenes.Child(card, "Lightning");
		Host.SetField(ui, "cardUraLightning", lightning);
		card.SetActive(true);
		// Rarity 1 plays only se_003. Rarities 3, 4 and 6 each play their own rarity cue before
		// se_003.
		var expected = new Dictionary<int, string[]> {
			{ 1, new[] { "se_003" } }, { 3, new[] { "all_rare_02", "se_003" } }, { 4, new[] { "all_hero_03", "se_003" } }, { 6, new[] { "all_legend_01", "se_003" } } };
		foreach (var rarity in expected)
		{
			AtomSoundManager.se.Stop();
			// Lightning is shown before each call and expected hidden after, so PlayRaritySound
			// turns it off for every rarity.
			lightning.SetActive(true);
			ui.mCard = new MCard { rarity = rarity.Key };
			ui.PlayRaritySound();
			Assert.Equal(rarity.Value, AtomSoundManager.se.Cues);
			Assert.False(lightning.activeSelf);
		}
		ui.PlaySameFsuionSound();
		Assert.Equal("se_022", AtomSoundManager.se.Cue);
		Object.DestroyImmediate(card);
	}

	/// <summary>
	/// Builds an inactive result screen with each named Text, the message window and an Animator
	/// set into its fields. The result is returned still inactive so callers can wire more fields
	/// before activating it.
	/// </summary>
	static T Result<T>(string[] texts) where T : Component
	{
		var root = new GameObject("Result");
		root.SetActive(false);
		T ui = root.AddComponent<T>();
		foreach (string text in texts) Host.SetField(ui, text, Scenes.Part<Text>(root, text));
		Host.SetField(ui, "messageWindow", Scenes.Part<RectTransform>(root, "Message"));
		Host.SetField(ui, "resultAnim", root.AddComponent<Animator>());
		return ui;
	}

	/// <summary>
	/// Needs master data loaded, since it reads card 1000000001. level and ssLevel1 go on the user
	/// card, and limitBreakQuantity on the DTO.
	/// </summary>
	static UserCardDto Card(int level, int ssLevel, int limitBreak)
	{
		MCard red = MasterDataCard.GetCardData(1000000001);
		return new UserCardDto { tUserCard = new TUserCard { cid = red.cid, level = level, ssLevel1 = ssLevel }, mCard = red, limitBreakQuantity = limitBreak };
	}

	[Fact]
	public void NormalResultShowsTheCardOrItsBeforeState()
	{
		using (new TestData().Sample())
		{
			Data.LoadMaster();
			GetCardNormalResultUi ui = Result<GetCardNormalResultUi>(new[] { "nameText", "levelText", "attackText", "defenceText", "speedText", "hpText" });
			GameObject root = ui.gameObject;
			Host.SetField(ui, "resultWindow", Scenes.Part<RectTransform>(root, "ResultWindow"));
			GameObject area = TestScenes.Child(root, "Area");
			Host.SetField(ui, "dispArea", area);
			Host.SetField(ui, "abilityPrefab", TestScenes.Widget<AbilityViewDataUi>(root, "Ability", "nameText", "descriptionText").gameObject);
			Host.SetField(ui, "chargeTimePrefab", TestScenes.Widget<SkillViewDataUi>(root, "Skill", "nameText", "descriptionText", "levelText").gameObject);
			Host.SetField(ui, "emblemPrefab", TestScenes.Widget<SkillViewDataUi>(root, "SuperSkill", "nameText", "descriptionText", "levelText").gameObject);
			root.SetActive(true);

			// With one card the screen shows its name and level. An Ability and a SuperSkill entry
			// are built under dispArea, and the super skill shows ssLevel 3 out of 5.
			ui.InitNormalResult(Card(30, 3, 0));
			Assert.Equal(new[] { "【H】Red Striker（No.1）", "30" }, new[] { "nameText", "levelText" }.Select(t => root.transform.Find(t).GetComponent<Text>().text));
			Assert.Equal(new[] { "Ability(Clone)", "SuperSkill(Clone)" }, Enumerable.Range(0, area.transform.childCount).Select(i => area.transform.GetChild(i).name));
			Assert.Equal("Lv.3/5", area.transform.GetChild(1).Find("levelText").GetComponent<Text>().text);
			Assert.False(root.transform.Find("Message").gameObject.activeSelf);

			// Given a before-card, the screen shows the before state after one frame. The attack
			// text reads as a linear step from 80 over 49 levels: level 10 is 9/49 of the way, so
			// 80 + 160 * 9 / 49 ≈ 109.4, shown as "109". Area still holds two children, so a
			// second Init does not add entries.
			ui.InitNormalResult(Card(30, 3, 0), Card(10, 2, 0));
			Host.RunFrame();
			Assert.Equal("10", root.transform.Find("levelText").GetComponent<Text>().text);
			Assert.Equal(((int)(80 + 160 * 9 / 49f)).ToString(), root.transform.Find("attackText").GetComponent<Text>().text);
			Assert.Equal(2, area.transform.childCount);

			// ResultOpen is what shows the message window.
			ui.ResultOpen();
			Assert.True(root.transform.Find("Message").gameObject.activeSelf);
			// After half a second SameCardFusionAnim is past 0.4 of its length. After
			// ResultAnimStop, another half second leaves normalizedTime unchanged, so the
			// animation is frozen.
			ui.ResultSameCardAnimPlay();
			Frames(0.5f);
			AnimatorStateInfo state = root.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
			Assert.True(state.IsName("SameCardFusionAnim") && state.normalizedTime > 0.4f);
			ui.ResultAnimStop();
			Frames(0.5f);
			Assert.Equal(state.normalizedTime, root.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime);
			ui.ResultClose();
			Assert.False(root.transform.Find("Message").gameObject.activeSelf);
			Object.DestroyImmediate(root);
		}
	}

	[Fact]
	public void FusionResultShowsWhatTheDuplicateGave()
	{
		using (new TestData().Sample())
		{
			Data.LoadMaster();
			string[] texts = { "nameText", "limitBreak", "limitBreakBeforeLv", "limitBreakAfterLv", "premiumCoinText", "premiumCoinRealityText", "manaText", "skillLevelUpText", "currentSkillLevelText", "maxSkillLevelText" };
			GetCardFusionResultUi ui = Result<GetCardFusionResultUi>(texts);
			GameObject root = ui.gameObject;
			foreach (string part in new[] { "limitBreakObject", "coinObject", "manaObject", "skillFrame" }) Host.SetField(ui, part, TestScenes.Child(root, part));
			// A 0.2 second alpha tween, disabled and hidden until FusionFlashAnimPlay starts it.
			uTweenAlpha flash = Scenes.Part<Image>(root, "Flash").gameObject.AddComponent<uTweenAlpha>();
			flash.duration = 0.2f;
			flash.enabled = false;
			flash.gameObject.SetActive(false);
			Host.SetField(ui, "flashTween", flash);
			root.SetActive(true);

			// Limit break goes from 1 to 2 and ssLevel from 2 to 3, so the screen shows before
			// "1", after "2", the coin as "x5", mana "40", the skill name and its new level "3",
			// and both the skill frame and the limit break object.
			ui.InitFusionResult(new DrawnCardDto { afterUserCardDto = Card(10, 3, 2), beforeUserCardDto = Card(10, 2, 1), coinQuantity = 5, manaQuantity = 40 });
			Assert.Equal(new[] { "【H】Red Striker（No.1）", "2", "1", "2", "x5", "【H】", "40", "Crimson Rush", "3" },
				texts.Take(9).Select(t => root.transform.Find(t).GetComponent<Text>().text));
			Assert.True(root.transform.Find("skillFrame").gameObject.activeSelf);
			Assert.True(root.transform.Find("limitBreakObject").gameObject.activeSelf);

			// Identical before and after cards with no coin or mana hide the limit break, coin and
			// mana objects.
			ui.InitFusionResult(new DrawnCardDto { afterUserCardDto = Card(10, 3, 2), beforeUserCardDto = Card(10, 3, 2) });
			Assert.False(root.transform.Find("limitBreakObject").gameObject.activeSelf);
			Assert.False(root.transform.Find("coinObject").gameObject.activeSelf);
			Assert.False(root.transform.Find("manaObject").gameObject.activeSelf);
			// A later result with mana and a skill in the last slot that did not level up.
			UserCardDto twin = Card(10, 3, 2);
			// The master card is replaced by one with only ssid2 set. Mana of 30 shows the mana
			// object, and the skill frame stays hidden because the level did not change.
			twin.mCard = new MCard { ssid2 = 10 };
			ui.InitFusionResult(new DrawnCardDto { afterUserCardDto = twin, beforeUserCardDto = twin, manaQuantity = 30 });
			Assert.True(root.transform.Find("manaObject").gameObject.activeSelf);
			Assert.False(root.transform.Find("skillFrame").gameObject.activeSelf);
			// With no pre-merge card the result shows the card, and nothing as raised.
			ui.InitFusionResult(new DrawnCardDto { afterUserCardDto = Card(10, 3, 2) });
			Assert.Equal("【H】Red Striker（No.1）", root.transform.Find("nameText").GetComponent<Text>().text);
			Assert.False(root.transform.Find("limitBreakObject").gameObject.activeSelf);

			bool peak = false;
			// The callback has not run after 0.1 s but has by 0.3 s. By 0.6 s the flash alpha is
			// back to 0, and FusionFlashHide then deactivates the flash object.
			ui.FusionFlashAnimPlay(() => peak = true);
			Frames(0.1f);
			Assert.False(peak);
			Assert.True(flash.GetComponent<Image>().color.a > 0f);
			Frames(0.2f);
			Assert.True(peak);
			Frames(0.3f);
			Assert.Equal(0f, flash.GetComponent<Image>().color.a);
			ui.FusionFlashHide();
			Assert.False(flash.gameObject.activeSelf);
			Object.DestroyImmediate(root);
		}
	}

	/// <summary>
	/// Gives the node a renderer with one shared Standard material. The material is returned so the
	/// test can check that tinting leaves it white and changes only the renderer's own instances
	/// from Renderer.materials.
	/// </summary>
	static Material Painted(GameObject node)
	{
		var material = new Material(Shader.Find("Standard"));
		node.AddComponent<MeshRenderer>().sharedMaterial = material;
		return material;
	}

	[Fact]
	public void CutInCopiesBonesPicksNodesTintsAndScrubs()
	{
		var root = new GameObject("Effect");
		root.SetActive(false);
		Animator anim = root.AddComponent<Animator>();
		anim.runtimeAnimatorController = new RuntimeAnimatorController();
		SceneEffect effect = root.AddComponent<SceneEffect>();
		Host.SetField(effect, "anim", anim);
		Host.SetField(effect, "animationClip", new AnimationClip { length = 2f });
		// SSB_arm sits at x 1 with scale 2, and its child elbow sits at local x 1. "other" sits
		// outside that branch, and all three are bones of the skinned mesh.
		Transform arm = Scenes.Part<Transform>(root, "SSB_arm");
		arm.localPosition = new Vector3(1, 0, 0);
		arm.localScale = new Vector3(2, 2, 2);
		Transform elbow = Scenes.Part<Transform>(arm.gameObject, "elbow");
		elbow.localPosition = new Vector3(1, 0, 0);
		Transform other = Scenes.Part<Transform>(root, "other");
		SkinnedMeshRenderer skin = Scenes.Part<SkinnedMeshRenderer>(root, "Body");
		skin.bones = new[] { arm, elbow, other };
		var nodes = new List<SceneEffect.EffectNode>();
		var shared = new List<Material>();
		for (int unit = 1; unit <= 2; unit++)
		{
			var node = new SceneEffect.EffectNode { unitId = unit, baseNode = TestScenes.Child(root, "male" + unit), femaleNode = TestScenes.Child(root, "female" + unit) };
			shared.Add(Painted(node.baseNode));
			shared.Add(Painted(node.femaleNode));
			nodes.Add(node);
		}
		Host.SetField(effect, "nodes", nodes);
		// Only RED has a colour setting, so BLUE units keep white.
		Host.SetField(effect, "colorSettings", new List<SceneEffect.ColorSetting> { new SceneEffect.ColorSetting { colorType = Character.Color.RED, color = new Color(1, 0, 0) } });
		// Cloned while inactive, so the original and the copy both wake after all wiring.
		GameObject clone = Object.Instantiate(root);
		root.SetActive(true);
		clone.SetActive(true);
		try
		{
			// SSRoot is expected to hold copies of the arm branch in order. The skin's first two
			// bones point at the copies, while "other" is left as it was.
			Transform copies = root.transform.Find("SSRoot");
			Assert.Equal(new[] { "SSB_arm", "elbow" }, Enumerable.Range(0, copies.childCount).Select(i => copies.GetChild(i).name));
			Assert.Equal(new[] { copies.GetChild(0), copies.GetChild(1), other }, skin.bones);
			// An instantiated effect keeps its bones and points them at its own copies.
			Transform cloneCopies = clone.transform.Find("SSRoot");
			Assert.Equal(new[] { cloneCopies.GetChild(0), cloneCopies.GetChild(1), clone.transform.Find("other") }, clone.transform.Find("Body").GetComponent<SkinnedMeshRenderer>().bones);
			AnimatorStateInfo state = anim.GetCurrentAnimatorStateInfo(0);
			// The animator is expected in state "Effect" with the clip's 2 second length and
			// paused at time 0.
			Assert.True(state.IsName("Effect") && state.length == 2f && state.normalizedTime == 0f);

			// Unit 1 is in the set and shows its base node, while unit 2 shows its female node.
			// Unit 1 is tinted red, and BLUE unit 2 stays white for lack of a setting.
			effect.Init(new HashSet<int> { 1 }, new Dictionary<int, Character.Color> { { 1, Character.Color.RED }, { 2, Character.Color.BLUE } });
			Assert.Equal(new[] { true, false, false, true }, new[] { "male1", "female1", "male2", "female2" }.Select(n => root.transform.Find(n).gameObject.activeSelf));
			Assert.Equal(new Color(1, 0, 0), root.transform.Find("male1").GetComponent<Renderer>().materials[0].color);
			Assert.Equal(Color.white, root.transform.Find("female2").GetComponent<Renderer>().materials[0].color);
			Assert.All(shared, m => Assert.Equal(Color.white, m.color));

			effect.UpdateAnimation(1f);
			Host.RunFrame();
			// 1 second into the 2 second clip gives normalizedTime 0.5.
			Assert.Equal(0.5f, anim.GetCurrentAnimatorStateInfo(0).normalizedTime, 2);

			// After a frame the copied elbow is at world x 4, which is arm x 1 plus elbow local x
			// 3 at scale 1. The source arm's scale of 2 is expected back at one.
			elbow.localPosition = new Vector3(3, 0, 0);
			Host.RunFrame();
			Assert.Equal(new Vector3(4, 0, 0), copies.GetChild(1).position);
			Assert.Equal(Vector3.one, arm.localScale);
		}
		finally
		{
			Object.DestroyImmediate(root);
			Object.DestroyImmediate(clone);
		}
	}
}
