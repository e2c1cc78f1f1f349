/*
 * Drives the game only through Player's text commands ("tap", "wait", "drop") and checks scene
 * objects, component state and the console output each run prints. The constructor sends Console
 * output into a fresh StringWriter and then loads level 0, so every test starts from a newly built
 * scene with its own log. The helpers chain commands into the routes many tests share: a cereal
 * ready to serve, the last screen, or one cooked item carried to the plate. Commands run strictly
 * in order, so a check placed after a "wait" sees the result of the timed step before it.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test loads level 0 as the Player builds it and plays it with the Player's commands. The
/// engine stand-in's state is static, so the tests stay in one class, which runs one at a time.
/// </summary>
public class GameTests {
	/// <summary>
	/// xUnit builds a new instance for each test, so this writer holds only the current test's
	/// output, and Count and Contains never see earlier tests.
	/// </summary>
	private readonly StringWriter log = new StringWriter();

	public GameTests () {
		// Redirecting before Load means messages printed while the level is built also land in the
		// log.
		Console.SetOut(log);
		Player.Load();
	}

	static void Play (params string[] commands) {
		foreach (string command in commands) {
			Player.Command(command);
		}
	}

	/// <summary>
	/// GameObject.Find returns null when no active object has the name, so the tests use
	/// Assert.Null to mean an object was removed or hidden.
	/// </summary>
	static GameObject Find (string name) {
		return GameObject.Find(name);
	}

	/// <summary>
	/// Throws instead of returning null when the object is missing, so use Find when absence is the
	/// thing being checked.
	/// </summary>
	static T Get<T> (string name) where T : Component {
		return GameObject.Find(name).GetComponent<T>();
	}

	static void CerealReady () {
		// Leaves the cereal screen with every ingredient added. ToLastScreen and the tag theory
		// start from this state before they tap btnNext.
		Play("tap btnCereal", "tap btnSelect", "tap btnMilk", "tap btnSugar", "tap btnSpoon");
	}

	static void ToLastScreen () {
		CerealReady();
		Play("tap btnNext");
	}

	/// <summary>
	/// Cooks the item, then carries it to the plate with the spatula.
	/// </summary>
	static void Serve (string item) {
		// For example, Serve("Egg") sends "tap btnEgg", "wait 5.1", "drop spoon eggCooked", "drop
		// spoon plate". The item must be capitalised, because the raw value builds the button name
		// and the lowercased value plus "Cooked" builds the object name.
		Play("tap btn" + item, "wait 5.1", "drop spoon " + item.ToLower() + "Cooked", "drop spoon plate");
	}

	int Count (string pattern) {
		// Matches the pattern as a regex over everything logged so far, so a dot in "FB.Login"
		// matches any character and counts only grow during a test.
		return Regex.Matches(log.ToString(), pattern).Count;
	}

	[Fact]
	public void ChoosingABreakfastShowsItsScreenInLandscape () {
		// Orientation is cleared before reloading, so the check proves that Load sets
		// LandscapeRight itself.
		Screen.orientation = ScreenOrientation.Unknown;
		Player.Load();
		Assert.Equal(ScreenOrientation.LandscapeRight, Screen.orientation);
		Play("tap btnMilkshake");
		Assert.Equal(GameManager.BreakFast.milkshake, GameManager.Instance.selectedBreakfast);
		Assert.Null(Find("menu"));
		Assert.NotNull(Find("milkshakeScreen"));
	}

	[Fact]
	public void MusicButtonMutesAndUnmutesWithItsIcons () {
		Play("tap btnMusic");
		Assert.Equal(0, AudioListener.volume);
		Assert.NotNull(Find("musicOff"));
		Assert.Null(Find("musicOn"));
		// A game that starts muted shows the muted icon.
		Player.Load();
		Assert.NotNull(Find("musicOff"));
		// The second tap brings the volume back from 0 to 1 and swaps the icons back.
		Play("tap btnMusic");
		Assert.Equal(1, AudioListener.volume);
		Assert.NotNull(Find("musicOn"));
		Assert.Null(Find("musicOff"));
	}

	[Fact]
	public void FeedbackOpensItsUrl () {
		Play("tap btnFeedBack");
		Assert.Contains("OpenURL mailto:feedback@example.com", log.ToString());
	}

	[Fact]
	public void ShopAsksTheBillingPluginAndIsAnsweredUnpaid () {
		Play("tap PurchaseCereal", "tap RestorePurchases");
		Assert.Contains("IABAndroid: com.dalnelin.epic.breakfast.maker.cereal is not paid", log.ToString());
		Assert.Contains("IABAndroid: nothing to restore", log.ToString());
	}

	[Fact]
	public void EggBaconAndSausageAreCookedServedAndToasted () {
		Play("tap btnEggAndBacon", "tap btnStartStove");
		Assert.NotNull(Find("smoke"));
		Assert.Null(Find("handPointer"));
		Play("tap btnOil");
		Serve("Egg");
		Serve("Bacon");
		Serve("Sausage");
		// The egg keeps its own local offset under the plate instead of sitting at the plate's
		// origin.
		Assert.Equal(new Vector3(45, 35, 0), Find("eggCooked").transform.localPosition);
		foreach (string item in new[] { "eggCooked", "baconCooked", "sausageCooked" }) {
			Assert.Equal("plate", Find(item).transform.parent.gameObject.name);
		}
		// The smoke that appeared when the stove started is gone once all three items are on the
		// plate.
		Assert.Null(Find("smoke"));
		Play("tap btnBread", "tap toaster", "wait 3.1");
		Assert.Null(Find("toaster"));
		Assert.NotNull(Find("breadCooked"));
		Assert.NotNull(Find("btnNext"));
	}

	[Fact]
	public void CerealChosenWithTheArrowsFillsTheBowl () {
		// Two taps on next from the first cereal select the third, and the bowl then shows texture
		// _3.
		Play("tap btnCereal", "tap next", "tap next", "tap btnSelect");
		Assert.Null(Find("cerealWindow"));
		Assert.Equal("Cereal/cerealBowl_3", Get<UITexture>("cerealBowl").mainTexture.name);
		Play("tap btnMilk", "tap btnSugar");
		Assert.Null(Find("btnNext"));
		Play("tap btnSpoon", "wait 3.5");
		// An alpha of at least 1 after 3.5 seconds means the milk fade-in has finished.
		Assert.True(Get<UISprite>("milk").alpha >= 1);
		Assert.Null(Find("milkPour"));
		Assert.Null(Find("sugar"));
		Assert.NotNull(Find("btnNext"));
	}

	[Fact]
	public void MilkshakeIsBlendedFromTheChosenFruit () {
		// One "next" moves the fruit choice from the first to the second, and that choice picks
		// both fruit_2 and the later shake_2 glass.
		Play("tap btnMilkshake", "tap btnMilk", "wait 3.5", "tap btnIcecream", "tap next", "tap btnFruits");
		Assert.Equal("fruit_2", Get<UISprite>("blendFruits").spriteName);
		Play("tap btnBlender", "wait 4.5");
		Assert.Equal("milkshakeGlasses/shake_2", Get<UITexture>("milkshakeGlass").mainTexture.name);
		Assert.Equal("milkBlend_1", Get<UISprite>("milk").spriteName);
		Assert.NotNull(Find("btnNext"));
	}

	[Fact]
	public void WaffleIsMixedPouredAndBaked () {
		Play("tap btnWaffle", "tap btnEgg", "tap btnSugar", "tap btnFlour", "tap btnMilk", "tap btnButter", "tap btnOil", "wait 2.1");
		Assert.NotNull(Find("eggNew"));
		Assert.NotNull(Find("mixingPointer"));
		Play("tap mixcher", "wait 6.2");
		Assert.NotNull(Find("makerScreen"));
		Play("tap makerMachine");
		Assert.NotNull(Find("txtPour"));
		// These taps name no object; they answer the prompt found just before them.
		Play("tap", "wait 3");
		Assert.NotNull(Find("txtClose"));
		Play("tap", "wait 4");
		Assert.Equal("wiffleMakerClose", Get<UITexture>("makerMachine").mainTexture.name);
		Play("tap makerMachine", "wait 1");
		Assert.NotNull(Find("bakedFlour"));
		Assert.NotNull(Find("waffle"));
		Assert.NotNull(Find("btnNext"));
	}

	[Theory]
	[InlineData("cereal", -150)]
	[InlineData("egg", -180)]
	[InlineData("waffle", -180)]
	[InlineData("milkshake", -60)]
	public void NextMovesTheBreakfastUnderTheLastScreenAtTheHeightOfItsTag (string tag, float y) {
		CerealReady();
		// Overwriting btnNext's tag lets one cereal route check the height used for each breakfast
		// kind; for example, the "milkshake" tag puts the bowl at y = -60.
		Find("btnNext").tag = tag;
		Play("tap btnNext");
		Assert.Null(Find("cerealScreen"));
		Assert.Equal("lastScreen", Find("cerealBowl").transform.parent.gameObject.name);
		Assert.Equal(new Vector3(0, y, 0), Find("cerealBowl").transform.localPosition);
	}

	[Fact]
	public void EachKindOfItemLandsInItsSlot () {
		ToLastScreen();
		Assert.Contains("GA: last screen reached", log.ToString());
		// Each row gives the button that opens a panel, the sprite prefix of its choices, and the
		// slot object that must show the chosen sprite.
		string[,] kinds = { { "btnBakery", "bakery", "bakeryItem" }, { "btnFruits", "fruit", "fruitItem" }, { "btnDrinks", "drink", "drinkItem" }, { "btnSpoon", "spoon", "spoonItem" } };
		for (int i = 0; i < kinds.GetLength(0); i++) {
			Play("tap " + kinds[i, 0]);
			// btnBakery stays disabled while any panel is open, its own included, and is
			// re-enabled once a choice closes the panel.
			Assert.False(Get<UIButton>("btnBakery").isEnabled);
			Play("tap " + kinds[i, 1] + "_2");
			Assert.Null(Find(kinds[i, 1] + "Panel"));
			Assert.Equal(kinds[i, 1] + "_2", Get<UISprite>(kinds[i, 2]).spriteName);
			Assert.True(Get<UIButton>("btnBakery").isEnabled);
		}
	}

	[Fact]
	public void DoneSendsTheButtonsAwayAndStopsTheParticles () {
		ToLastScreen();
		Assert.Equal(3100, Get<Renderer>("finalParticles").sharedMaterial.renderQueue);
		Play("tap btnDone");
		foreach (string button in new[] { "btnBakery", "btnFruits", "btnDrinks", "btnSpoon", "btnDone" }) {
			Assert.True(Get<TweenPosition>(button).enabled);
		}
		Assert.Null(Find("finalParticles"));
		Assert.NotNull(Find("finalButtons"));
	}

	[Theory]
	[InlineData("btnTakePhoto", "takePicture")]
	[InlineData("btnSendEmail", "Launch")]
	public void PictureIsSavedThenHandedToThePhone (string button, string call) {
		ToLastScreen();
		Play("tap btnDone", "tap " + button);
		Assert.Null(Find("finalButtons"));
		Play("wait 3");
		// Group 1 captures the last comma-separated argument of the logged call, the saved picture
		// path. With no match the group is empty and StartsWith fails.
		Match handed = Regex.Match(log.ToString(), @"MainActivity\." + call + @"\(.*, (.*)\)");
		Assert.StartsWith(Application.persistentDataPath + "/BFM", handed.Groups[1].Value);
		Assert.True(File.Exists(handed.Groups[1].Value));
		Assert.NotNull(Find("finalButtons"));
	}

	[Fact]
	public void ButtonsComeBackWhenThePictureIsNotSaved () {
		ToLastScreen();
		Play("tap btnDone", "tap btnTakePhoto");
		// Deleting every file during the three-second wait makes the saved picture missing, so the
		// game logs "File Not Saved" and never calls takePicture.
		foreach (string file in Directory.GetFiles(Application.persistentDataPath)) {
			File.Delete(file);
		}
		Play("wait 3");
		Assert.Contains("File Not Saved", log.ToString());
		Assert.Equal(0, Count("takePicture"));
		Assert.NotNull(Find("finalButtons"));
	}

	[Fact]
	public void FacebookShareWhileSignedOutPostsOnceAfterLogin () {
		ToLastScreen();
		Play("tap btnDone", "tap btnFb");
		// While signed out, one tap gives exactly one login, one photo post and one success
		// message.
		Assert.Equal(1, Count("FB.Login"));
		Assert.Equal(1, Count("FB.API POST me/photos: image MyCreation.png"));
		Assert.Equal(1, Count("Picture Posted"));
		// Signed in now: the next tap shares once more, with no login.
		Play("tap btnFb");
		Assert.Equal(1, Count("FB.Login"));
		Assert.Equal(2, Count("Picture Posted"));
	}

	[Fact]
	public void HomeBuildsTheSceneAnew () {
		ToLastScreen();
		Play("tap btnDone", "tap btnHome");
		Assert.Null(Find("lastScreen"));
		Assert.NotNull(Find("menu"));
		Play("tap btnCereal");
		Assert.NotNull(Find("cerealWindow"));
	}

	[Theory]
	[InlineData("btnCereal", "cereal", "cereal_")]
	[InlineData("btnMilkshake", "fruits", "fruitIcon_")]
	public void ArrowsWrapAtBothEnds (string choice, string sprite, string prefix) {
		// Back from the first choice wraps to the eighth, and next from the eighth wraps to the
		// first.
		Play("tap " + choice, "tap back");
		Assert.Equal(prefix + "8", Get<UISprite>(sprite).spriteName);
		Play("tap next");
		Assert.Equal(prefix + "1", Get<UISprite>(sprite).spriteName);
	}

	[Fact]
	public void OneItemCooksAtATimeAndOnlyUncookedOnesComeBack () {
		Play("tap btnEggAndBacon", "tap btnStartStove", "tap btnOil", "tap btnEgg");
		Assert.False(Get<UIButton>("btnBacon").isEnabled);
		Assert.False(Get<UIButton>("btnSausage").isEnabled);
		Play("wait 5.1", "drop spoon eggCooked", "drop spoon plate");
		Assert.False(Get<UIButton>("btnEgg").isEnabled);
		Assert.True(Get<UIButton>("btnBacon").isEnabled);
		Assert.True(Get<UIButton>("btnSausage").isEnabled);
		// Bread stays disabled after one item is served; in the full run it is tapped only after
		// all three are on the plate.
		Assert.False(Get<UIButton>("btnBread").isEnabled);
	}

	[Fact]
	public void MixerStaysLockedBeforeTheSixthIngredient () {
		// Oil, the sixth ingredient, is left out. The wait is longer than the 2.1 seconds used in
		// the full waffle run, so the lock is not just a timing effect.
		Play("tap btnWaffle", "tap btnEgg", "tap btnSugar", "tap btnFlour", "tap btnMilk", "tap btnButter", "wait 3", "tap mixcher");
		Assert.Contains("mixcher can't be tapped", log.ToString());
		Assert.Null(Find("mixingPointer"));
		Assert.Null(Find("finalMixcher"));
	}

	[Fact]
	public void TapOnADisabledButtonDoesNothing () {
		// Milk is tapped before a cereal is selected, while its button is still disabled.
		Play("tap btnCereal", "tap btnMilk");
		Assert.Contains("btnMilk can't be tapped", log.ToString());
		Assert.Null(Find("milkPour"));
	}
}
