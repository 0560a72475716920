/*
 * Drives the dino selection screen through its carousel buttons and taps on the shown dino,
 * checking animator values, the price and no-money panels, the saved totalscore and lock flags,
 * and the loaded level. The constructor builds a fresh screen for each test, and ShowDino starts
 * it and walks the carousel before any dino is tapped.
 */
using UnityEngine;
using Xunit;

public class SelectionTests : SceneTest {

	selectionDino screen;

	public SelectionTests()
	{
		screen = Scenes.Selection();
	}

	/// <summary>
	/// Starts the screen and steps the carousel up to the dino, waiting out each click's block.
	/// </summary>
	void ShowDino(int index)
	{
		Engine.Run(1);
		// Index 1 needs no tap, while ShowDino(4) taps three times with 65 steps after each, so
		// 196 steps run in all.
		for (int i = 1; i < index; i++)
		{
			Scenes.Tap(screen.previouGui);
			Engine.Run(65);
		}
	}

	[Fact]
	public void TheCarouselStepsUpAndDownAndALockedDinoBitesWithItsPrice()
	{
		Engine.Run(1);
		// On the first dino the next button is hidden, and one tap on previous moves the value 1
		// to dino 2 and gives dino 1 the value 5.
		Assert.Equal(1, screen.anim[1].GetInteger("anim"));
		Assert.False(screen.nextGui.gameObject.activeInHierarchy);
		Scenes.Tap(screen.previouGui);
		Assert.Equal(1, screen.anim[2].GetInteger("anim"));
		Assert.Equal(5, screen.anim[1].GetInteger("anim"));
		// The locked dino's bite and price appear between 110 and 120 steps after the tap, not
		// before.
		Engine.Run(110);
		Assert.False(screen.DinoAnim[2].IsPlaying("bite"));
		Assert.False(screen.points[2].gameObject.activeInHierarchy);
		Engine.Run(10);
		Assert.True(screen.DinoAnim[2].IsPlaying("bite"));
		Assert.True(screen.points[2].gameObject.activeInHierarchy);
		Scenes.Tap(screen.nextGui);
		Assert.Equal(1, screen.anim[1].GetInteger("anim"));
		Assert.Equal(5, screen.anim[2].GetInteger("anim"));
		Assert.False(screen.points[2].gameObject.activeInHierarchy);
		Assert.False(screen.nextGui.gameObject.activeInHierarchy);
	}

	[Fact]
	public void TappingALockedDinoWithNoScoreShowsNotEnoughMoneyAndDino1IsSelected()
	{
		ShowDino(2);
		Scenes.Tap(Scenes.DinoOnScreen);
		Assert.True(screen.notEMoneyGui.gameObject.activeInHierarchy);
		Assert.Equal("", Application.loadedLevelName);
		// The panel is still shown after 70 steps and is gone by 80.
		Engine.Run(70);
		Assert.True(screen.notEMoneyGui.gameObject.activeInHierarchy);
		Engine.Run(10);
		Assert.False(screen.notEMoneyGui.gameObject.activeInHierarchy);
		Scenes.Tap(screen.nextGui);
		Scenes.Tap(Scenes.DinoOnScreen);
		Assert.Equal("Croc1", selectionDino.SelectedCroc);
		Assert.Equal("LevelSelection", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(2, 25000)]
	[InlineData(3, 50000)]
	[InlineData(4, 100000)]
	[InlineData(5, 125000)]
	public void ALockedDinoIsBoughtOnceForItsPriceAndNotForOnePointLess(int dino, int price)
	{
		// One point short must fail and leave the score untouched, and the exact price then buys
		// the dino and brings the score to zero.
		PlayerPrefs.SetInt("totalscore", price - 1);
		ShowDino(dino);
		Scenes.Tap(Scenes.DinoOnScreen);
		Assert.True(screen.notEMoneyGui.gameObject.activeInHierarchy);
		Assert.Equal(price - 1, PlayerPrefs.GetInt("totalscore"));
		Assert.Equal("", Application.loadedLevelName);
		PlayerPrefs.SetInt("totalscore", price);
		Scenes.Tap(Scenes.DinoOnScreen);
		Assert.Equal(0, PlayerPrefs.GetInt("totalscore"));
		Assert.Equal("false", PlayerPrefs.GetString("isDino" + dino + "Lock"));
		Assert.Equal("Croc" + dino, selectionDino.SelectedCroc);
		Assert.Equal("LevelSelection", Loading.LevelToGo);
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		// A third tap on the now unlocked dino charges nothing, so the score stays at zero.
		Scenes.Tap(Scenes.DinoOnScreen);
		Assert.Equal(0, PlayerPrefs.GetInt("totalscore"));
	}

	[Fact]
	public void ComingFromLevelCompleteTheChoiceLoadsLoading()
	{
		PlayerPrefs.SetString("ComeFrom", "LevelComplete");
		PlayerPrefs.SetInt("totalscore", 25000);
		ShowDino(2);
		Scenes.Tap(Scenes.DinoOnScreen);
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.Equal("LevelSelection", Loading.LevelToGo);
		// Clearing the loaded level shows that the free first dino also goes through Loading.
		Application.LoadLevel("");
		Scenes.Tap(screen.nextGui);
		Scenes.Tap(Scenes.DinoOnScreen);
		Assert.Equal("Loading", Application.loadedLevelName);
	}

	[Fact]
	public void ABoughtDinoStaysUnlockedWhenTheScreenStartsAgain()
	{
		PlayerPrefs.SetInt("totalscore", 25000);
		ShowDino(2);
		Scenes.Tap(Scenes.DinoOnScreen);
		// The engine is reset but prefs are not, so the bought dino bites without its price while
		// dino 3 stays locked.
		Engine.Reset();
		screen = Scenes.Selection();
		ShowDino(2);
		Engine.Run(120);
		Assert.True(screen.DinoAnim[2].IsPlaying("bite"));
		Assert.False(screen.points[2].gameObject.activeInHierarchy);
		Assert.Equal("false", PlayerPrefs.GetString("isDino2Lock"));
		Assert.Equal("true", PlayerPrefs.GetString("isDino3Lock"));
	}
}
