using UnityEngine;
using Xunit;

/// <summary>One test a job of ../shared/JOBS.md, each through the scripts as the example lays them out.</summary>
public class JobTests
{
	[Fact]
	public void HomeScreenPlaysIdleAndShowsTheSavedBestAfterTheDelay()
	{
		var menu = Play.Fresh().menu;
		PlayerPrefs.SetInt("High_Score", 120);
		PlayerPrefs.SetInt("Total_Coin", 7);
		Assert.True(menu.cheetah.animation.IsPlaying("Idle"));
		Assert.Equal(("s0", true, 0.2f, true), (menu.audio.clip.name, menu.audio.loop, menu.audio.volume, menu.audio.isPlaying));
		Assert.False(menu.menu.active || menu.gamegui.active || menu.gameovergui.active);
		Assert.Equal(("Score: 0", "Meat: 0"), (menu.gamescore.text, menu.gamecoin.text));
		Level.Wait(3.4f);
		Assert.False(menu.menu.active);
		Level.Wait(0.2f);
		Assert.True(menu.menu.active);
		Assert.Equal(("120", "MEAT :7"), (menu.highscore.text, menu.totalcoin.text));
	}
}
