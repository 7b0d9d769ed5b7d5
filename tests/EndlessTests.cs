/*
 * Checks the endless scene after a fresh game start and a scene load: the two blinking panels'
 * alpha over simulated time and after the blink flag is switched off and on again, the progress
 * bar's sprite for a step, and what the share button writes and prints.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Endless;
using Xunit;

public class EndlessTests {
	static StringWriter StartEndless() {
		StringWriter output = Game.Start();
		Application.LoadLevel("MainEndress");
		return output;
	}

	[Fact]
	public void BlinkPanelsFollowTimeAndTheCoroutineStopsForGood() {
		StartEndless();
		CanvasGroupBlink blink = Game.Find<CanvasGroupBlink>("BlinkPanel");
		CanvasGroup group = Game.Find<CanvasGroup>("BlinkPanel");
		CanvasGroup group2 = Game.Find<CanvasGroup>("BlinkPanel2");
		Host.Run(2f);
		Assert.Equal(2f / 13.3f, group.alpha, 2);
		Assert.Equal(2f / 13.3f, group2.alpha, 2);
		Host.Run(2.5f);
		Assert.Equal(0.5f * 0.8f + 0.3f, group.alpha, 1);
		Assert.Equal(1f, group2.alpha);
		blink.isBlink = false;
		Host.Step();
		float frozen = group.alpha;
		blink.isBlink = true;
		Host.Run(1f);
		Assert.Equal(frozen, group.alpha);
		Assert.NotEqual(frozen, group2.alpha);
	}

	[Fact]
	public void ProgressBarShowsTheSpriteOfTheStep() {
		StartEndless();
		ClearProgressBar bar = Game.Find<ClearProgressBar>("ClearProgressBar");
		bar.SetProgress(3);
		Assert.Same(bar.progressSprites[3], Game.Find<Image>("ClearProgressBar").sprite);
	}

	[Fact]
	public void ShareWritesTheCornerAsPngAndSharesIt() {
		StringWriter output = StartEndless();
		Host.Step();
		// Clearing the captured output leaves only the lines caused by the tap for the comparison
		// below.
		output.GetStringBuilder().Clear();
		Assert.True(Host.Tap("ShareButton"));
		Host.Step();
		string path = Application.persistentDataPath + "/screenShot.png";
		byte[] png = File.ReadAllBytes(path);
		// PNG bytes 16 to 23 hold the image's width and height as big-endian 32-bit numbers, so
		// the capture is expected to be 120 by 120.
		Assert.Equal(new byte[] { 0, 0, 0, 120, 0, 0, 0, 120 }, png[16..24]);
		Assert.Equal(new[] { "sound: tap at volume 1", "shared: share " + Util.Instance.STORE_URL + " " + path + " (" + png.Length + " bytes)" },
			output.ToString().Trim().Split('\n'));
	}
}
