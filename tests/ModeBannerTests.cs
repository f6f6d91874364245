/*
 * Checks ModeBanner.UpdateMode by calling it directly, with no frame run. Unlocked, the banner
 * writes its score and stars into the labels, shows them, hides the lock and leaves the back
 * white. Locked, it hides both labels, shows the lock and greys the back to half.
 */
using UnityEngine;
using Xunit;

public class ModeBannerTests {
	[Fact]
	public void UpdateModeShowsTheScoreAndStarsOrTheLock() {
		ModeBanner banner = new GameObject("ModeBanner").AddComponent<ModeBanner>();
		banner.ScoreLabel = new GameObject("Score").AddComponent<UILabel>();
		banner.StarLabel = new GameObject("Star").AddComponent<UILabel>();
		banner.LockSprite = new GameObject("Lock").AddComponent<SpriteRenderer>();
		banner.BackSprite = new GameObject("Back").AddComponent<SpriteRenderer>();
		banner.Score = 1200;
		banner.Star = 3;
		banner.UpdateMode();
		Assert.Equal(("1200", "3"), (banner.ScoreLabel.text, banner.StarLabel.text));
		Assert.Equal((true, true, false), (banner.ScoreLabel.enabled, banner.StarLabel.enabled, banner.LockSprite.enabled));
		Assert.Equal(new Color(1f, 1f, 1f), banner.BackSprite.color);

		// The same banner goes through again, so UpdateMode must also undo what the first call
		// turned on.
		banner.Locked = true;
		banner.UpdateMode();
		Assert.Equal((false, false, true), (banner.ScoreLabel.enabled, banner.StarLabel.enabled, banner.LockSprite.enabled));
		Assert.Equal(new Color(0.5f, 0.5f, 0.5f), banner.BackSprite.color);
	}
}
