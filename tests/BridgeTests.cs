/*
 * Checks the Java bridge through the log the Android stub writes. Each expected call is the logged
 * line: "Java", the class and member, then the arguments joined by commas. Counts and orders of
 * such lines show which calls were made, and PlayerPrefs shows what was stored.
 */
using UnityEngine;
using Xunit;

public class BridgeTests
{
	/// <summary>
	/// The stub names the object GetStatic returns as the class plus "." plus the field, which
	/// gives the activity's name.
	/// </summary>
	const string Activity = "Java com.unity3d.player.UnityPlayer.currentActivity";

	[Fact]
	public void RemoveAdsIsAskedForAndStoredOnlyWhenJavaReportsIt()
	{
		Host.Open("store");
		Scenes.Find<StoreManager>("StoreManager").zhifu();
		// zhifu asks Java for the removeads purchase and stores nothing itself. Only the success
		// callback for "removeads" sets the ads key and hides the banner.
		Assert.Equal(1, Host.Count(Activity + ".startbuy(removeads)"));
		Scenes.Play(1);
		Assert.False(PlayerPrefs.HasKey("ads"));
		UIData._Instance.buysuccess("coins");
		Assert.False(PlayerPrefs.HasKey("ads"));
		UIData._Instance.buysuccess("removeads");
		Assert.Equal(1, PlayerPrefs.GetInt("ads"));
		Assert.Equal(1, Host.Count(Activity + ".hideBannerInGame()"));
	}

	[Fact]
	public void BridgeFindsTheActivityOnceStaysAndPassesEachCallOn()
	{
		Host.Open(null);
		UIData bridge = UIData._Instance;
		bridge.gameObject.name = "Kept";
		Application.LoadLevel(0);
		Engine.Step(0);
		Application.LoadLevel("mainmenu");
		Engine.Step(0);
		Assert.Same(bridge, UIData._Instance);
		Assert.NotNull(GameObject.Find("Kept"));
		Assert.Null(GameObject.Find("UIData"));
		// "()" is the line logged by the currentActivity lookup itself. One such line across both
		// loads means it was looked up once.
		Assert.Equal(1, Host.Count(Activity + "()"));

		Debug.lines.Clear();
		bridge.ShowAd("main");
		bridge.ShowAdXX();
		bridge.ShowAdZS();
		bridge.ShowAdBN();
		bridge.hideAdBN();
		bridge.UnityStar();
		bridge.QuitGame();
		bridge.buyshow("coins");
		string[] calls = { "showAdInGame(main)", "showVideoInGame()", "exitGame(2)", "showBannerInGame()", "hideBannerInGame()", "JavaStar()", "QuitGame()", "startbuy(coins)" };
		// Only lines written since the clear are compared, and in call order.
		Assert.Equal(System.Array.ConvertAll(calls, c => Activity + "." + c), Debug.lines.FindAll(l => l.StartsWith("Java ")));

		bridge.SwitchPay("3");
		Assert.Equal(3, bridge.Switch);
		// A non-numeric switch value throws FormatException.
		Assert.Throws<System.FormatException>(() => bridge.SwitchPay("on"));
		Assert.True(UIData.isNewDay());
		Assert.False(UIData.isNewDay());
		Assert.True(bridge.Probability(100));
		Assert.False(bridge.Probability(0));
	}

	[Fact]
	public void ShareHandsThePluginTitleAndUrlOnTwoLines()
	{
		Engine.Reset();
		SocialNetworks.ShareURL("Snow race", "https://example.org/game");
		// Title and URL are joined by a line break, which shows up inside the logged argument.
		Assert.Equal(1, Host.Count("Java com.myplugin.test.ShareClass.instance.ShareOnClick(Snow race\nhttps://example.org/game)"));
	}
}
