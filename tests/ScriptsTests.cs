using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScriptsTests
{
	public ScriptsTests()
	{
		// xUnit builds a new instance for each test, so this reset runs before every test.
		GUI.lstDrawn.Clear();
		Screen.width = 1200;
		Screen.height = 600;
		Screen.sleepTimeout = 0;
		Time.deltaTime = 0;
		Application.intLevelLoaded = null;
		Application.blnQuitAsked = false;
		Input.keyDownThisFrame = KeyCode.None;
		appnextAndroid.strPlacementShown = null;
	}

	static dynamic NewSplash(Type typSplash)
	{
		dynamic splash = Activator.CreateInstance(typSplash);
		foreach (var field in typSplash.GetFields().Where(f => f.FieldType == typeof(Texture)))
			field.SetValue(splash, new Texture(field.Name));
		splash.intShowSplashForSeconds = 2;
		splash.intNextLevelID = 4;
		splash.Start();
		return splash;
	}

	[Theory]
	[InlineData(typeof(DalbeRaPresents))]
	[InlineData(typeof(DalbeRaSplash))]
	public void OnGUIDrawsTheTilesAndTheCentredLogoOfTheChosenSet(Type typSplash)
	{
		var splash = NewSplash(typSplash);
		// For a 1200x600 screen: 100-pixel corners, a 1000x400 middle, and the 600x400 logo at
		// 300,100, from (1200-600)/2 and (600-400)/2.
		var arrRects = new[] { new Rect(0, 0, 100, 100), new Rect(100, 0, 1000, 100), new Rect(1100, 0, 100, 100),
			new Rect(0, 100, 100, 400), new Rect(100, 100, 1000, 400), new Rect(1100, 100, 100, 400),
			new Rect(0, 500, 100, 100), new Rect(100, 500, 1000, 100), new Rect(1100, 500, 100, 100), new Rect(300, 100, 600, 400) };
		// White picks the Color set with Center, otherwise BW with TileCenter; order is asserted
		// too.
		foreach (var (blnWhite, strSet, strCenter) in new[] { (true, "Color", "Center"), (false, "BW", "TileCenter") })
		{
			GUI.lstDrawn.Clear();
			splash.blnBTLogoHasWhiteBackground = blnWhite;
			splash.OnGUI();
			var arrNames = Enumerable.Range(1, 9).Select(i => "texBTLogo" + strSet + "Tile" + i).Append("texBTLogo" + strSet + strCenter);
			Assert.Equal(arrNames, GUI.lstDrawn.Select(d => d.tex.name));
			Assert.Equal(arrRects, GUI.lstDrawn.Select(d => d.rect));
		}
	}

	[Theory]
	[InlineData(typeof(DalbeRaPresents))]
	[InlineData(typeof(DalbeRaSplash))]
	public void OnGUILoadsTheNextLevelOnceTheTimerIsPastTheSplashSeconds(Type typSplash)
	{
		var splash = NewSplash(typSplash);
		// With 1-second frames, two Updates reach 2 seconds, not past 2, so no load; the third
		// reaches 3.
		Time.deltaTime = 1;
		splash.Update();
		splash.Update();
		splash.OnGUI();
		Assert.Null(Application.intLevelLoaded);
		splash.Update();
		splash.OnGUI();
		Assert.Equal(4, Application.intLevelLoaded);
		// Cleared so the next OnGUI shows the load is asked only once.
		Application.intLevelLoaded = null;
		splash.OnGUI();
		Assert.Null(Application.intLevelLoaded);
	}

	[Fact]
	public void StartKeepsTheScreenAwake()
	{
		new ExitOnEscape().Start();
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
	}

	[Fact]
	public void EscapeShowsThePopupAdAndQuitsAndNoOtherFrameDoes()
	{
		var exit = new ExitOnEscape();
		exit.Update();
		Assert.Null(appnextAndroid.strPlacementShown);
		Assert.False(Application.blnQuitAsked);
		// Only the frame whose key is Escape shows the ad and quits.
		Input.keyDownThisFrame = KeyCode.Escape;
		exit.Update();
		Assert.Equal("YOUR_APPNEXT_PLACEMENT_ID", appnextAndroid.strPlacementShown);
		Assert.True(Application.blnQuitAsked);
	}
}
