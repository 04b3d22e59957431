// What the main menu and the paint page do, through the example's scenes, driven by clicks and frames.
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts keep static state, as in Unity, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The constructor runs before each test and resets the static state the scripts and TelActivity
/// share: no saved prefs, no points, no store or offerwall calls, nothing unlocked, and every
/// unlock failing.
/// </summary>
public class GameTests {
	public GameTests() {
		PlayerPrefs.DeleteAll();
		TelActivity.points = TelActivity.storeUrl = null;
		TelActivity.adShown = TelActivity.mainShown = TelActivity.offerwallOpened = false;
		TelActivity.paintUnlocked = TelActivity.puzzleUnlocked = TelActivity.unlockSucceeds = false;
	}

	/// <summary>
	/// Runs one frame, so Awake, Start and a first Update have run before any assertion.
	/// </summary>
	static void Open(int level, int width = 800, int height = 480) {
		Scenes.Open(level, width, height);
		Engine.Frame(Scenes.FrameLength);
	}

	static GameObject Find(string name) { return Scenes.Find(name); }

	/// <summary>
	/// Throws when the object is missing or has no texture.
	/// </summary>
	static string Texture(string name) { return Find(name).renderer.material.mainTexture.name; }

	/// <summary>
	/// The world position, two decimals as Vector3 prints it: 0.176 reads 0.18.
	/// </summary>
	static string Position(string name) { return Find(name).transform.position.ToString(); }

	[Fact]
	public void LanguageButtonSavesTheChoiceAndSetsTheLayout() {
		Open(0);
		Assert.Equal(0, sub2Txt.language);
		Scenes.Click("Language2");
		Assert.Equal(2, sub2Txt.language);
		Assert.Equal(2, PlayerPrefs.GetInt("languge"));
		Assert.Equal("(0.45, 0.18, -0.60)", Position("Choose"));
		// The second images of each pair show for Language2; Language3 switches back to the first.
		Assert.Equal(new[] { "Background 1", "Title 1", "Exit 1" }, new[] { Texture("Background"), Texture("Title"), Texture("Exit") });
		Scenes.Click("Language3");
		Assert.Equal("(-1.76, -0.60, -0.60)", Position("Choose"));
		Assert.Equal(new[] { "Background", "Title", "Exit" }, new[] { Texture("Background"), Texture("Title"), Texture("Exit") });
	}

	[Fact]
	public void SavedLanguageSetsTheLayoutAndAPressReleasedElsewhereDoesNothing() {
		// Saved before opening, so sub2Txt's Awake reads it in the first frame.
		PlayerPrefs.SetInt("languge", 2);
		Open(0);
		Assert.Equal(2, sub2Txt.language);
		Assert.Equal("(0.45, 0.18, -0.60)", Position("Choose"));
		Assert.Equal("Background 1", Texture("Background"));
		Scenes.Press("Language4");
		// Press and release fall on different objects, so no choice is made and nothing moves.
		Scenes.Release("Title");
		Assert.Equal(2, sub2Txt.language);
		Assert.Equal(2, PlayerPrefs.GetInt("languge"));
		Assert.Equal("(0.45, 0.18, -0.60)", Position("Choose"));
	}

	[Fact]
	public void PremiumOpensItsDialogAndTheStore() {
		Open(0);
		Scenes.Click("PremiumButton");
		Assert.True(Find("GoPremium").active);
		Scenes.Click("GoPremium");
		Assert.Equal(Find("Manager").GetComponent<ThankyouMoney>().premiumUrl, TelActivity.storeUrl);
	}

	[Fact]
	public void SettingButtonOpensItsDialog() {
		Open(0);
		Scenes.Click("SettingButton");
		Assert.True(Find("SettingDialog").active);
		Assert.True(Find("SettingClose").active);
	}

	[Fact]
	public void CloseButtonsHideTheirDialogsOnlyAfterAPressOnThem() {
		Open(0);
		Scenes.Click("PremiumButton");
		// A release on the close button after a press elsewhere must not close the dialog.
		Scenes.Press("Title");
		Scenes.Release("PremiumClose");
		Assert.True(Find("PremiumDialog").active);
		Scenes.Click("PremiumClose");
		Assert.False(Find("PremiumDialog").active);

		Scenes.Click("SettingButton");
		Scenes.Press("SettingClose");
		Assert.Equal("SettingClose pressed", Texture("SettingClose"));
		Scenes.Release("SettingClose");
		Assert.Equal("SettingClose", Texture("SettingClose"));
		Assert.False(Find("SettingDialog").active);
	}

	[Fact]
	public void StarsShowThePointsEveryFrame() {
		Open(0);
		Assert.True(TelActivity.mainShown);
		// With points still null the text reads "0"; the next frame shows the new value.
		Assert.Equal("0", Find("Stars").GetComponent<TextMesh>().text);
		TelActivity.points = "12";
		Engine.Frame(Scenes.FrameLength);
		Assert.Equal("12", Find("Stars").GetComponent<TextMesh>().text);
	}

	[Fact]
	public void FreeCoinOpensTheOfferwallAndClosesTheDialog() {
		Open(0);
		Scenes.Click("Right");
		Scenes.Click("FreeCoin");
		Assert.True(TelActivity.offerwallOpened);
		Assert.False(Find("StarDialog").active);
	}

	[Fact]
	public void UnpaidUnlockShowsTheSecondPane() {
		Open(0);
		Scenes.Click("Right");
		Scenes.Click("UsePaint");
		Assert.False(TelActivity.paintUnlocked);
		Assert.True(Find("StarDialog").active);
		Assert.False(Find("Panel").active);
		Assert.True(Find("Pane2").active);
	}

	[Theory]
	[InlineData("paint", true, false, true)]
	[InlineData("paint", false, true, true)]
	[InlineData("puzzle", true, false, true)]
	[InlineData("puzzle", false, true, true)]
	[InlineData("coins", true, true, false)]
	public void UseStarClosesTheDialogOnceItsModeIsUnlocked(string type, bool unlocked, bool unlockSucceeds, bool closes) {
		Open(0);
		Scenes.Click("Right");
		// Retypes the one UsePaint button instead of laying out another.
		Find("UsePaint").GetComponent<useStar>().type = type;
		TelActivity.paintUnlocked = TelActivity.puzzleUnlocked = unlocked;
		TelActivity.unlockSucceeds = unlockSucceeds;
		Scenes.Click("UsePaint");
		Assert.Equal(!closes, Find("StarDialog").active);
		Assert.Equal(!closes, Find("Panel").active);
		// For paint or puzzle one mode ends unlocked, either already or through the unlock.
		Assert.True(type == "coins" || TelActivity.paintUnlocked || TelActivity.puzzleUnlocked);
	}

	[Fact]
	public void AdBannerFollowsAdOn() {
		Open(0);
		Assert.True(TelActivity.adShown);
		// Reopened without a frame, so AD_On is changed before the scripts' first frame.
		Scenes.Open(0, 800, 480);
		Find("Manager").GetComponent<AdListener>().AD_On = false;
		Engine.Frame(Scenes.FrameLength);
		Assert.False(TelActivity.adShown);
	}

	[Fact]
	public void PageButtonsLoadTheirPagesAndRightAsksForStarsWhilePaintIsLocked() {
		Open(0);
		GameObject left = Find("Left");
		// The press alone loads level 2 at the end of its frame, so the texture is read through
		// the reference taken before and the object list is empty afterwards.
		Scenes.Press("Left");
		Assert.Equal("Left pressed", left.renderer.material.mainTexture.name);
		Assert.Equal(2, Application.loadedLevel);
		Assert.Empty(Engine.Objects);

		Open(0);
		Scenes.Click("Right");
		Assert.True(Find("StarDialog").active);
		Assert.Equal(0, Application.loadedLevel);

		// Set before opening, so the layout's first frame sees paint unlocked and a press on Right
		// loads the paint page.
		TelActivity.paintUnlocked = true;
		Open(0);
		GameObject right = Find("Right");
		Scenes.Press("Right");
		Assert.Equal("Right pressed", right.renderer.material.mainTexture.name);
		Assert.Equal(1, Application.loadedLevel);
		Assert.NotNull(Find("Brush"));
	}

	[Fact]
	public void ReleaseOnExitQuits() {
		Open(0);
		Scenes.Click("Exit");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void ClickUpGoesOnlyToThePressedObjectAndNothingGoesWhilePopIsShown() {
		Open(1);
		Scenes.Press("Brush");
		Scenes.Release("Tube10");
		// The brush stays at its laid-out y of 1.9, compared to 3 decimals.
		Assert.Equal(1.9f, Find("Brush").transform.position.y, 3);

		// Showing the pop stops clicks: the brush stays put and a tube shows no pressed image.
		Find("PaintPop").active = true;
		Scenes.Click("Brush");
		Assert.Equal(1.9f, Find("Brush").transform.position.y, 3);
		Scenes.Press("Tube3");
		Assert.Equal("Tube3", Texture("Tube3"));
	}

	[Fact]
	public void PressOnLeftPlaysTheClickSound() {
		Open(0);
		GameObject left = Find("Left");
		Scenes.Press("Left");
		Assert.True(left.audio.isPlaying);
	}

	[Fact]
	public void AnimationsLoopAndPlayOnce() {
		Open(0);
		// At 1 image a second, 1.5 s in shows the second image; each further second moves on one
		// and wraps after the third.
		Scenes.Wait(1.5f);
		Assert.Equal("Mascot 1", Texture("Mascot"));
		Scenes.Wait(1);
		Assert.Equal("Mascot 2", Texture("Mascot"));
		Scenes.Wait(1);
		Assert.Equal("Mascot", Texture("Mascot"));

		// Star's aniFps is 0, so each frame shows for 0.2 s.
		Scenes.Click("Star");
		Scenes.Wait(0.1f);
		Assert.Equal("Star", Texture("Star"));
		Scenes.Wait(0.2f);
		Assert.Equal("Star 1", Texture("Star"));
		Scenes.Wait(0.25f);
		Assert.Equal("Star 2", Texture("Star"));
		Scenes.Wait(0.25f);
		Assert.Equal("Star", Texture("Star"));
		Scenes.Click("Star");
		Scenes.Wait(0.3f);
		Assert.Equal("Star 1", Texture("Star"));

		// A loop of one frame stays on it.
		Scenes.Open(0, 800, 480);
		AnimParent mascot = Find("Mascot").GetComponent<AnimParent>();
		mascot.tex_ani = new[] { mascot.tex_ani[0] };
		Scenes.Wait(2.5f);
		Assert.Equal("Mascot", Texture("Mascot"));
	}

	[Fact]
	public void ClickObjectPlaysTheAnimationOnlyWithButtonPlay() {
		Open(0);
		Scenes.Click("Stars");
		Scenes.Wait(0.3f);
		Assert.Equal("Star 1", Texture("Star"));

		Scenes.Open(0, 800, 480);
		// Changed after reopening and before the first frame, so the script starts with ButtonPlay
		// off.
		Find("Star").GetComponent<AnimParent>().ButtonPlay = false;
		Engine.Frame(Scenes.FrameLength);
		Scenes.Click("Stars");
		Scenes.Wait(0.3f);
		Assert.Equal("Star", Texture("Star"));
	}

	[Fact]
	public void MainMenuFitsALargerScreen() {
		Scenes.Open(0, 1600, 960);
		// A second MultiSolution1 with NonBG, added before the first frame, makes the title scale
		// like the background.
		Find("Title").AddComponent<MultiSolution1>().NonBG = true;
		Engine.Frame(Scenes.FrameLength);
		// Doubling the screen doubles the size, scales and positions: 2.4 becomes 4.8, 8 by 4.8
		// becomes 16 by 9.6, and the title's y 1.7 becomes 3.4.
		Assert.Equal(4.8f, Camera.main.orthographicSize, 3);
		Assert.Equal("(16.00, 9.60, 1.00)", Find("Background").transform.localScale.ToString());
		Assert.Equal("(0.00, 0.00, 5.00)", Position("Background"));
		Assert.Equal("(8.00, 1.60, 1.00)", Find("Title").transform.localScale.ToString());
		Assert.Equal("(0.00, 3.40, 0.00)", Position("Title"));
		Assert.Equal(2f, PlayerPrefs.GetFloat("gx"));
		Assert.Equal(2f, PlayerPrefs.GetFloat("gy"));
	}

	[Fact]
	public void PaintPageFitsALargerScreen() {
		Open(1, 1600, 960);
		// The panel's 8 by 1 becomes 16 by 2 and its y 2 becomes 4.
		Assert.Equal(4.8f, Camera.main.orthographicSize, 3);
		Assert.Equal("(16.00, 2.00, 1.00)", Find("ColorPanel").transform.localScale.ToString());
		Assert.Equal("(0.00, 4.00, 0.00)", Position("ColorPanel"));
		Vector2 offset = Find("Caption").guiText.pixelOffset;
		Assert.Equal(new[] { 20f, 40f }, new[] { offset.x, offset.y });
		Scenes.Click("Brush");
		// The brush's raised y of 3.0 doubles to 6.0.
		Assert.Equal("(3.50, 6.00, -0.50)", Position("Brush"));
	}

	[Fact]
	public void BrushOpensThePanelAndOnlyTheChosenTubeEndsPressed() {
		Open(1);
		Scenes.Click("Brush");
		// The click raises the brush from 1.9 to 3.0 and lowers the panel from 2 to 0.7.
		Assert.Equal("(3.50, 3.00, -0.50)", Position("Brush"));
		Assert.Equal("(0.00, 0.70, 0.00)", Position("ColorPanel"));
		Scenes.Press("Tube3");
		Assert.Equal("Tube3 pressed", Texture("Tube3"));
		// Releasing on the tube chooses it: the panel and brush go back and the brush shows that
		// tube's image.
		Scenes.Release("Tube3");
		Assert.Equal("(0.00, 2.00, 0.00)", Position("ColorPanel"));
		Assert.Equal("(3.50, 1.90, -0.50)", Position("Brush"));
		Assert.Equal("Brush 3", Texture("Brush"));

		Scenes.Click("Tube5");
		Assert.Equal("Tube5 pressed", Texture("Tube5"));
		// Choosing another tube leaves only the new one pressed.
		Assert.Equal("Tube3", Texture("Tube3"));
		Assert.Equal("Brush 5", Texture("Brush"));
	}

	[Fact]
	public void SketchesAreListedInOrder() {
		Open(1);
		// Expects "paint/1" to "paint/13", in that order.
		Assert.Equal(Enumerable.Range(1, 13).Select(i => "paint/" + i), RManager.sketchResource.Cast<string>());
	}
}
