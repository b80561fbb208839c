using UnityEngine;
using Xunit;

public class ScreenTests
{
	[Fact]
	public void SplashLoadsTheMainMenuAfterThreeSecondsOfScaledTime()
	{
		Host.Open(null);
		Time.timeScale = 0;
		Scenes.Play(10);
		Assert.Equal(0, Application.loadedLevel);
		Time.timeScale = 1;
		Scenes.Play(2.5f);
		Assert.Equal(0, Application.loadedLevel);
		Scenes.Play(1);
		Assert.Equal("mainmenu", Application.loadedLevelName);
	}
}
