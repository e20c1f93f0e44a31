/*
 * Builds dialogs through the TestScenes helpers and advances frames with TestServer.RunUntil until
 * a condition holds. A single dialog is checked for the order of its four events and its touch
 * state. The DialogManager registry runs open commands one at a time, and the back key closes the
 * system dialog first and then dialogs by priority. SystemDialog button wiring and sound cue
 * selection are covered last.
 */
using System.Collections;
using System.Collections.Generic;
using Galmeza;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DialogTests
{
	[Fact]
	public void DialogOpensAndClosesWithItsEventsInOrder()
	{
		using (new TestData())
		{
			BaseDialogUi dialog = TestScenes.Dialog<BaseDialogUi>("Dialog");
			var events = new List<string>();
			dialog.OnDialogOpenEvent += () => events.Add("open");
			dialog.OnDialogOpenComplateEvent += () => events.Add("opened " + dialog.EnableTouch);
			dialog.OnDialogCloseEvent += () => events.Add("close");
			dialog.OnDialogCloseComplateEvent += () => events.Add("closed");

			// IsOpen turns true at once, while touch stays off until the open animation completes.
			// The "opened True" event text shows touch is already on when the open-complete event
			// fires.
			dialog.OpenDialog();
			Assert.True(dialog.IsOpen);
			Assert.False(dialog.EnableTouch);
			Assert.True(TestServer.RunUntil(() => events.Count == 2));
			Assert.True(dialog.EnableTouch);
			Assert.Equal(Vector3.one, dialog.transform.localScale);
			Assert.True(dialog.GetComponent<Image>().color.a > 0f);

			// Closing turns IsOpen and touch off at once. The object is deactivated only after the
			// close-complete event.
			dialog.CloseDialog();
			Assert.False(dialog.IsOpen);
			Assert.False(dialog.EnableTouch);
			Assert.True(TestServer.RunUntil(() => events.Count == 4));
			Assert.Equal(new[] { "open", "opened True", "close", "closed" }, events);
			Assert.False(dialog.gameObject.activeSelf);
			Assert.Contains("ダイアログ開く:Galmeza.BaseDialogUi", LogManager.getLog());
			Object.DestroyImmediate(dialog.gameObject);
		}
	}

	/// <summary>
	/// Logs a start, runs the action, then waits two frames before logging the end, so a command
	/// spans frames and the log shows whether the next one started before it finished.
	/// </summary>
	static IEnumerator Command(List<string> log, string name, System.Action action)
	{
		log.Add(name + " start");
		action();
		yield return null;
		yield return null;
		log.Add(name + " end");
	}

	[Fact]
	public void RegistryRunsCommandsOneAtATimeAndTheBackKeyClosesByPriority()
	{
		using (new TestData())
		{
			TestScenes.Resident();
			var log = new List<string>();
			BaseDialogUi low = TestScenes.Dialog<BaseDialogUi>("Low"), high = TestScenes.Dialog<BaseDialogUi>("High");
			// "high" is registered second but with priority 5, and it is expected at the head of
			// EntryDialogList, so the list is ordered by priority.
			DialogManager.EntryDialog("low", 1, low, () => Command(log, "low", low.OpenDialog), () => Command(log, "low close", low.CloseDialog));
			DialogManager.EntryDialog("high", 5, high, () => Command(log, "high", high.OpenDialog), () => Command(log, "high close", high.CloseDialog));
			Assert.Equal("high", DialogManager.EntryDialogList[0].dialogName);

			// The unknown name adds nothing to the log. The other two run in request order, low
			// then high, and each ends before the next starts.
			DialogManager.OrderOpenDialog("missing");
			DialogManager.OrderOpenDialog("low");
			DialogManager.OrderOpenDialog("high");
			Assert.True(TestServer.RunUntil(() => log.Count == 4));
			Assert.Equal(new[] { "low start", "low end", "high start", "high end" }, log);

			bool cancelled = false;
			// While the system dialog is open, CloseDialog handles it first by running its cancel
			// action, and it returns true.
			SystemDialog.OpenDialogTwoButtons("title", "message", () => { }, () => { cancelled = true; SystemDialog.CloseDialog(); });
			Assert.True(DialogManager.IsOpen());
			Assert.True(DialogManager.CloseDialog());
			Assert.True(cancelled);
			Assert.False(SystemDialog.IsOpen);

			// The higher-priority "high" closes first while "low" stays open. Once nothing is
			// open, CloseDialog returns false.
			Assert.True(DialogManager.CloseDialog());
			Assert.True(TestServer.RunUntil(() => !high.IsOpen));
			Assert.True(low.IsOpen);
			Assert.True(DialogManager.CloseDialog());
			Assert.True(TestServer.RunUntil(() => !DialogManager.IsOpen()));
			Assert.False(DialogManager.CloseDialog());
			// The registry is static, so its entries are cleared here.
			DialogManager.ClearEntry();
			Object.DestroyImmediate(low.gameObject);
			Object.DestroyImmediate(high.gameObject);
		}
	}

	[Fact]
	public void SystemDialogButtonsRunTheirActions()
	{
		TestScenes.Resident();
		var clicks = new List<string>();
		// The OK action closes the dialog and adds "ok" through the close callback.
		SystemDialog.OpenDialogOneButton("Notice", "Saved.", () => SystemDialog.CloseDialog(() => clicks.Add("ok")));
		Transform window = ResidentRoot.RootResindentTrans.Find("SystemDialog/Window");
		Assert.True(SystemDialog.IsOpen);
		Assert.Equal("Saved.", window.Find("Message").GetComponent<Text>().text);
		Assert.False(window.Find("Cancel").gameObject.activeSelf);
		TestScenes.Click("SystemDialog/Window/Ok");
		Assert.False(SystemDialog.IsOpen);
		Assert.False(window.gameObject.activeSelf);

		SystemDialog.OpenDialogTwoButtons("Quit", "Sure?", () => clicks.Add("yes"), () => SystemDialog.CloseDialog(() => clicks.Add("no")));
		Assert.True(window.Find("Cancel").gameObject.activeSelf);
		// This OK action only adds "yes" and does not close, so the dialog is expected to stay
		// open.
		TestScenes.Click("SystemDialog/Window/Ok");
		Assert.True(SystemDialog.IsOpen);
		TestScenes.Click("SystemDialog/Window/Cancel");
		Assert.False(SystemDialog.IsOpen);
		Assert.Equal(new[] { "ok", "yes", "no" }, clicks);
	}

	[Fact]
	public void SoundPlaysTheCueOfItsLabel()
	{
		// button_touch plays the cue "katya1". SeCue.None is expected to play nothing, so the last
		// cue stays.
		AtomSoundManager.PlaySe(SeCue.button_touch);
		Assert.Equal("katya1", AtomSoundManager.se.Cue);
		AtomSoundManager.PlaySe(SeCue.None);
		Assert.Equal("katya1", AtomSoundManager.se.Cue);
		AtomSoundManager.PlayBgm("bgm_home");
		Assert.Equal("bgm_home", AtomSoundManager.bgm.Cue);
		Assert.True(AtomSoundManager.bgm.IsPlaying);
		// A null name stops the BGM.
		AtomSoundManager.PlayBgm(null);
		Assert.False(AtomSoundManager.bgm.IsPlaying);
	}
}
