/*
 * Checks the timing and alpha of the full-screen fade and of the panel fade, along with the
 * panel's interactivity. Each test boots a free build, starts a fade, advances game time with
 * Program.Run, then uses UntilCanvasOff to measure how long the fade canvas stays up.
 */
using UnityEngine;
using Xunit;

// The screen fades and the panel fade.
public class FadeTests : GameTest {
	// Runs frames until the fade canvas goes off, 10 s at most; the game time that took.
	static float UntilCanvasOff(Fade fade) {
		float start = Time.time;
		// The 10 s cap ends the loop even if the canvas never turns off.
		while (fade.CanvasObj.activeSelf && Time.time - start < 10) {
			Host.Frame();
		}
		return Time.time - start;
	}

	[Fact]
	public void FadeOutToMenu_GoesBlackThenClearsAndHidesTheCanvas() {
		Boot("FreeVersion", "AndroidVersion", "AssassinGame");
		Fade fade = Get<Fade>();
		fade.FadeOutToMenu();
		Program.Run(1);
		Assert.Equal(1, fade.fadeCanvasGroup.alpha);
		// The 1 s already run is added back, so the whole fade must take between 2.325 and 2.4 s.
		Assert.InRange(1 + UntilCanvasOff(fade), 2.325f, 2.4f);
		Assert.Equal(0, fade.fadeCanvasGroup.alpha);
		// Once cleared, FadeClearGameBlank is expected to set alpha back to 1 at once, without
		// running any frames.
		fade.FadeClearGameBlank();
		Assert.Equal(1, fade.fadeCanvasGroup.alpha);
	}

	[Theory]
	[InlineData("FadeClearGameBegin", 0.575f, 1.2f, 0f)]
	[InlineData("FadeClearTutorialBegin", 0.875f, 4f, 0f)]
	[InlineData("FadeClearBegin", 0.5f, 1f, 0f)]
	[InlineData("FadeBlackBegin", 0.5f, 1f, 1f)]
	public void Fades_MoveAtTheirSpeedAndHideTheCanvasWhenOver(string method, float halfway, float off, float end) {
		Boot("FreeVersion", "AndroidVersion", "AssassinGame");
		Fade fade = Get<Fade>();
		// Reflection calls the method named in the row, so one theory covers four fades.
		typeof(Fade).GetMethod(method).Invoke(fade, null);
		Program.Run(0.5f);
		// For example, FadeClearTutorialBegin has gone only from 1 to 0.875 after 0.5 s, in line
		// with its 4 s end.
		Assert.Equal(halfway, fade.fadeCanvasGroup.alpha, 0.04);
		// The 0.5 s already run is added back, and the upper bound allows 0.07 s of frame
		// overshoot.
		Assert.InRange(0.5f + UntilCanvasOff(fade), off, off + 0.07f);
		Assert.Equal(end, fade.fadeCanvasGroup.alpha);
	}

	[Fact]
	public void PanelFade_FadesInOnEnableAndOutAndInAtItsSpeed() {
		Boot("FreeVersion", "AndroidVersion", "AssassinGame");
		FadeTweener panel = Get<FadeTweener>();
		CanvasGroup group = panel.GetComponent<CanvasGroup>();
		Assert.True(group.alpha == 1 && group.interactable);
		// At speed 0.5 a full fade takes 2 s, so alpha should be halfway after 1 s.
		panel.Speed = 0.5f;
		panel.BeginFadeOut();
		Assert.False(group.interactable);
		Program.Run(1);
		Assert.Equal(0.5, group.alpha, 0.04);
		Program.Run(1.1f);
		Assert.Equal(0, group.alpha);
		panel.BeginFadeIn();
		Program.Run(1);
		Assert.Equal(0.5, group.alpha, 0.04);
		// The panel stays non-interactive during the fade in until it is fully opaque.
		Assert.False(group.interactable);
		Program.Run(1.1f);
		Assert.True(group.alpha == 1 && group.interactable);
	}
}
