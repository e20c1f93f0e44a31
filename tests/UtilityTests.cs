/*
 * Tests for the shared helpers: clip-name building, directory creation, deferred child removal,
 * animator state restore and debug-log gating. The assembly attribute runs tests one at a time,
 * which the log test needs because it swaps the process-wide console writers and sets the static
 * isLog flag. Host.RunFrame drives the frame loop, which advances animation and finishes deferred
 * destruction.
 */
using System;
using System.IO;
using Galmeza;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class UtilityTests
{
	[Fact]
	public void ClipNamesTakeMotionTypeAndGender()
	{
		Assert.Equal("ch00_ml_1012", GalmezaUtility.GetClipName("ch00_!mf_1010", true, GalmezaUtility.GetBSAttackMotionType(5)));
		Assert.Equal("ch00_fl_1010", GalmezaUtility.GetClipName("ch00_!mf_1010", false));
		// These assertions expect an offset of 1 to turn 1010 into 1011, so
		// GetBSAttackMotionType(5) must give 2 for the 1012 above.
		Assert.Equal("ch00_fl_1011", GalmezaUtility.GetClipName("ch00_!mf_1010", false, 1));
	}

	[Fact]
	public void SafeCreateDirectoryCreatesOnce()
	{
		string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "save");
		try
		{
			Assert.NotNull(DirectoryUtility.SafeCreateDirectory(path));
			Assert.True(Directory.Exists(path));
			// The directory now exists, so a second call returns null.
			Assert.Null(DirectoryUtility.SafeCreateDirectory(path));
		}
		finally
		{
			// Deletes the GUID folder, not just "save", so no trace is left.
			Directory.Delete(Path.GetDirectoryName(path), true);
		}
	}

	[Fact]
	public void RemoveAllChildDestroysEveryChildAtTheEndOfTheFrame()
	{
		var parent = new GameObject("parent");
		var children = new GameObject[3];
		for (int i = 0; i < children.Length; i++)
		{
			children[i] = new GameObject("child" + i);
			children[i].transform.SetParent(parent.transform);
		}

		GameObjectUtility.RemoveAllChild(parent);
		// Removal is deferred, so all three children stay until the frame ends.
		Assert.Equal(3, parent.transform.childCount);
		Host.RunFrame();

		Assert.Equal(0, parent.transform.childCount);
		// Unity's == reports destroyed objects as null.
		Assert.All(children, child => Assert.True(child == null));
		UnityEngine.Object.DestroyImmediate(parent);
	}

	[Fact]
	public void ResumeAnimatorRestoresTheStateWhenEnabledAgain()
	{
		var go = new GameObject("chara");
		var anim = go.AddComponent<Animator>();
		Host.SetField(go.AddComponent<ResumeAnimator>(), "anim", anim);
		anim.Play("Walk");
		// Fifteen frames move the clip past 0.4, so a restart at 0 would fail the check below.
		for (int i = 0; i < 15; i++) Host.RunFrame();
		float time = anim.GetCurrentAnimatorStateInfo(0).normalizedTime;
		Assert.True(time > 0.4f);

		go.SetActive(false);
		go.SetActive(true);

		AnimatorStateInfo state = anim.GetCurrentAnimatorStateInfo(0);
		Assert.True(state.IsName("Walk"));
		Assert.Equal(time, state.normalizedTime);
		UnityEngine.Object.DestroyImmediate(go);
	}

	[Fact]
	public void DebugLogsOnlyWhenIsLogExceptTheCallsThatAlwaysPass()
	{
		TextWriter stdout = Console.Out, stderr = Console.Error;
		var output = new StringWriter();
		var errors = new StringWriter();
		Console.SetOut(output);
		Console.SetError(errors);
		try
		{
			Galmeza.Debug.isLog = false;
			Galmeza.Debug.Log("hidden log");
			Galmeza.Debug.LogWarning("hidden warning");
			// The two-argument LogError obeys isLog, but the one-argument form does not.
			Galmeza.Debug.LogError("hidden error", null);
			Galmeza.Debug.LogError("shown error");
			Galmeza.Debug.LogException(new InvalidOperationException("shown exception"));
			Galmeza.Debug.isLog = true;
			Galmeza.Debug.Log("shown log");
		}
		finally
		{
			// Restored even on failure so that later tests keep the real console.
			Galmeza.Debug.isLog = false;
			Console.SetOut(stdout);
			Console.SetError(stderr);
		}

		Assert.DoesNotContain("hidden", output.ToString() + errors);
		Assert.Contains("shown error", errors.ToString());
		Assert.Contains("shown exception", errors.ToString());
		Assert.Contains("shown log", output.ToString());
	}
}
