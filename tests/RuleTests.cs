/*
 * Checks the rules under the result screen, again through the GameTest script steps: stars from
 * hit ratio, best stars kept, level unlocking, restart stepping back, and gear wear.
 */
using System;
using Xunit;

/// <summary>The rules the result and pause screens rest on, through the same scenes and actions.</summary>
public class RuleTests : GameTest {
	[Theory]
	[InlineData("BreakBomb", 10, 8, 3)]
	[InlineData("BreakBomb", 10, 6, 2)]
	[InlineData("BreakBomb", 10, 5, 1)]
	[InlineData("HostageRescue", 0, 0, 3)]
	[InlineData("ZombieMode", 0, 0, 1)]
	public void StarsFollowTheHitRatio(string mode, int shots, int hits, int stars) {
		// Stars come from hits per shot: 8/10 gives 3, 6/10 gives 2 and 5/10 gives 1. With no
		// shots, HostageRescue still gives 3 and ZombieMode gives 1.
		Do("round " + mode + " 1 1", "end win 0 0 0 " + shots + " " + hits + " 0", "wait 4");
		Assert.Equal(stars, GameR.modeManager.getStars(Enum.Parse<GameMode>(mode), 0, 1));
		Assert.Equal(stars >= 2, Active("Star2"));
		Assert.Equal(stars == 3, Active("Star3"));
	}

	[Fact]
	public void AWeakerReplayKeepsTheBestStars() {
		Do("round BreakBomb 1 1", "end win 0 0 0 10 8 0", "round BreakBomb 1 1", "end win 0 0 0 10 1 0");
		Assert.Equal(3, GameR.modeManager.getStars(GameMode.BreakBomb, 0, 1));
	}

	[Fact]
	public void OnlyTheHighestOpenLevelUnlocksTheNext() {
		// Level 3 is already open here, so winning level 2 leaves it at 3, and only winning level
		// 3 raises it to 4.
		GameR.modeManager.setBombBreakModeLevel(1, 3);
		Do("round BreakBomb 2 2", "end win 0 0 0 0 0 0");
		Assert.Equal(3, GameR.modeManager.getBombBreakModeLevel(1));
		Do("round BreakBomb 2 3", "end win 0 0 0 0 0 0");
		Assert.Equal(4, GameR.modeManager.getBombBreakModeLevel(1));
	}

	[Fact]
	public void RestartStepsBackOnlyAfterAWin() {
		Do("round HostageRescue 1 1", "end win 0 0 0 0 0 0", "click RestartBtn");
		Assert.Equal(1, HostageRescueModeManager.curSelectLevel);
		// After a loss, restart leaves the level alone. ZombieMode stays at 1 even after a win.
		Do("end lose 0 0 0 0 0 0", "click RestartBtn");
		Assert.Equal(1, HostageRescueModeManager.curSelectLevel);
		Do("round ZombieMode 1 1", "end win 0 0 0 0 0 0", "click RestartBtn");
		Assert.Equal(1, ZombieQModeManager.curSelectLevel);
	}

	[Fact]
	public void GearWearsOnlyWhileOwned() {
		// With gear 0 1, the armor ends at damage 1 and count 0. With gear 2 2 and a win, the
		// damage stays 1 and the count becomes 2.
		Do("gear 0 1", "round EliteMode 1 1", "end lose 0 0 0 0 0 0");
		PropR armor = GameR.propManager.getCurSelectedArmor();
		Assert.Equal(1, armor.getDamage());
		Assert.Equal(0, armor.getCount());
		Do("gear 2 2", "round EliteMode 1 1", "end win 0 0 0 0 0 0");
		Assert.Equal(1, armor.getDamage());
		Assert.Equal(2, armor.getCount());
	}
}
