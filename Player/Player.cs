// The Unity player's part: builds the game's one scene (level 0) in code, as the editor would load
// it, and plays it from typed commands (see README.md).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// What the scene wires to a tap on an object, beside the object's own scripts, as NGUI's button
/// messages do.
/// </summary>
public class Wire : MonoBehaviour {
	public Action click;

	/// <summary>
	/// Reached through GameObject.SendMessage, which calls OnClick on each script in the order they
	/// were added. Clickable adds the Wire right after the collider, so this action runs before the
	/// OnClick of any script added later.
	/// </summary>
	void OnClick () {
		click();
	}
}

public static class Player {

	/// <summary>
	/// Reads commands until standard input ends. An exception from a command, such as a bad number
	/// after wait, is printed, and the loop goes on.
	/// </summary>
	static void Main () {
		Load();
		string line;
		while ((line = Console.ReadLine()) != null) {
			try {
				Command(line);
			} catch (Exception e) {
				Console.WriteLine(e);
			}
		}
	}

	/// <summary>
	/// Builds level 0 anew and plays its first frame.
	/// </summary>
	public static void Load () {
		// Set before LoadLevel, which calls buildLevel to create the objects.
		Engine.buildLevel = Build;
		Engine.LoadLevel(0);
		// This frame calls Start on the enabled scripts of active objects, in creation order.
		// GameManager, Store and GA come first, since Build creates them first.
		Engine.Frame();
	}

	public static void Command (string line) {
		// Empty entries are dropped, so extra spaces are allowed and a blank line does nothing.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) {
			return;
		}
		// A command is matched by its first word and its word count. Any other shape, such as
		// "drop egg", prints the usage line.
		if (words[0] == "tap" && words.Length <= 2) {
			Tap(words.Length == 2 ? words[1] : null);
		} else if (words[0] == "drop" && words.Length == 3) {
			Drop(words[1], words[2]);
		} else if (words[0] == "wait" && words.Length == 2) {
			// Time.deltaTime is a fixed 1/32 second, which floats add exactly. "wait 1" runs 32
			// frames, and "wait 0.1" runs 4: 0, 0.03125, 0.0625 and 0.09375 pass, and 0.125 stops.
			for (float waited = 0; waited < float.Parse(words[1], CultureInfo.InvariantCulture); waited += Time.deltaTime) {
				Engine.Frame();
			}
		} else if (words[0] == "show" && words.Length == 1) {
			// Roots are listed in creation order.
			foreach (GameObject root in Engine.objects.Where(o => o.transform.parent == null)) {
				Show(root, "");
			}
		} else {
			Console.WriteLine("commands: tap [NAME], drop NAME TARGET, wait SECONDS, show");
		}
	}

	/// <summary>
	/// Press, then release; on release the object gets OnClick if its collider takes taps.
	/// </summary>
	static void Tap (string name) {
		// With no name, the press and release still happen, so scripts reading the mouse see a tap
		// that hits nothing.
		GameObject target = null;
		if (name != null) {
			target = Shown(name);
			if (target == null) {
				return;
			}
			// A disabled collider, which is also how UIButton.isEnabled turns a button off,
			// refuses the tap. The press and release still play out.
			if (!Tappable(target)) {
				Console.WriteLine(name + " can't be tapped");
				target = null;
			}
		}
		Input.mouseDown = true;
		// Frame clears both mouse flags at its end, so one frame's Updates see the press and the
		// next frame's Updates see the release.
		Engine.Frame();
		Input.mouseUp = true;
		if (target != null) {
			// OnClick reaches the scripts before the frame whose Updates see the release. That
			// frame may also load a level a script asked for.
			target.SendMessage("OnClick");
		}
		Engine.Frame();
	}

	/// <summary>
	/// Press on the object, drag it (with its parent, the drag handle) onto the target, release.
	/// </summary>
	static void Drop (string name, string targetName) {
		// When names repeat, as btnMilk does on two screens, the first active match in creation
		// order wins.
		GameObject item = Shown(name);
		GameObject target = Shown(targetName);
		if (item == null || target == null) {
			return;
		}
		if (!Tappable(item) || !Tappable(target)) {
			Console.WriteLine(name + " can't be dropped on " + targetName);
			return;
		}
		Input.mouseDown = true;
		Engine.Frame();
		// The parent moves by the gap between item and target, which carries the item onto the
		// target. With the parent at (0,0,0), the item at local (1,0,0) and the target at (5,2,0),
		// the parent moves to (4,2,0) and the item lands at (5,2,0). An item with no parent throws
		// here, and Main prints the exception.
		item.transform.parent.position = item.transform.parent.position + (target.transform.position - item.transform.position);
		// Only the item's scripts receive the trigger, with the target's collider as the argument.
		item.SendMessage("OnTriggerEnter", target.GetComponent<BoxCollider>());
		Input.mouseUp = true;
		Engine.Frame();
	}

	static GameObject Shown (string name) {
		// Find matches only objects active with all their parents, so anything under a hidden
		// screen or panel counts as not shown.
		GameObject found = GameObject.Find(name);
		if (found == null) {
			Console.WriteLine("no shown object " + name);
		}
		return found;
	}

	static bool Tappable (GameObject gameObject) {
		BoxCollider collider = gameObject.GetComponent<BoxCollider>();
		// Checks the collider rather than UIButton, so plain Clickable objects count too.
		return collider != null && collider.enabled;
	}

	/// <summary>
	/// The shown object and its shown children, each with what a person would see of it.
	/// </summary>
	static void Show (GameObject gameObject, string indent) {
		// An inactive object hides its whole subtree, matching what Find can reach.
		if (!gameObject.activeSelf) {
			return;
		}
		string line = indent + gameObject.name;
		foreach (Component component in gameObject.components) {
			if (component is UISprite sprite) {
				// Fill is printed only below 1, so the milkshake screen's empty milk reads "fill
				// 0".
				line += " sprite " + sprite.spriteName + (sprite.fillAmount < 1 ? " fill " + Number(sprite.fillAmount) : "");
			}
			if (component is UITexture texture && texture.mainTexture != null) {
				line += " texture " + texture.mainTexture.name;
			}
			if (component is UIWidget widget && widget.alpha < 1) {
				line += " alpha " + Number(widget.alpha);
			}
			if (component is BoxCollider collider && !collider.enabled) {
				line += " (can't be tapped)";
			}
			// These types derive from MonoBehaviour, so the cast reads their enabled flag. The
			// ones Build disables are listed without "plays".
			if ((component is TweenScale || component is TweenPosition || component is UISpriteAnimation) && ((Behaviour)component).enabled) {
				line += " (" + component.GetType().Name + " plays)";
			}
		}
		// localPosition is relative to the parent, and Build leaves every object at zero. A
		// position therefore appears only after something moves it, such as a drop.
		if (!gameObject.transform.localPosition.Equals(new Vector3())) {
			line += " at " + gameObject.transform.localPosition;
		}
		Console.WriteLine(line);
		foreach (Transform child in gameObject.transform.children) {
			Show(child.gameObject, indent + "  ");
		}
	}

	static string Number (float value) {
		// Up to two decimals with a dot in any culture: 0.5 gives "0.5", and 1/3 gives "0.33".
		return value.ToString("0.##", CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Level 0: every screen, with only the menu shown. Objects are named after the inspector
	/// fields that hold them.
	/// </summary>
	static void Build (int level) {
		GameObject manager = Obj(null, "gameManager");
		GameManager gameManager = manager.AddComponent<GameManager>();
		manager.AddComponent<Store>();
		manager.AddComponent<GA>();

		GameObject menu = Obj(null, "menu");
		// The last screen is built first because every breakfast screen's Next button keeps a
		// reference to it.
		GameObject lastScreen = LastScreen();
		GameObject[] screens = { EggAndBacon(lastScreen), Cereal(lastScreen), Milkshake(lastScreen), Waffle(lastScreen) };
		string[] choices = { "btnEggAndBacon", "btnCereal", "btnMilkshake", "btnWaffle" };
		Action[] selects = { gameManager.eggAndBaconSelect, gameManager.cerealSelect, gameManager.milkshakeSelect, gameManager.waffleSelect };
		for (int i = 0; i < choices.Length; i++) {
			// The values are copied into per-pass variables. A lambda capturing i would read its
			// final value of 4 and index past the arrays.
			GameObject screen = screens[i];
			Action select = selects[i];
			// The arrays pair by index, so they must keep the same length and order. A choice runs
			// the GameManager action, then swaps the menu for its screen.
			Clickable(menu, choices[i], () => { select(); menu.SetActive(false); screen.SetActive(true); });
		}

		BtnMusic music = Clickable(menu, "btnMusic").AddComponent<BtnMusic>();
		music.musicOn = Obj(music.gameObject, "musicOn");
		music.musicOff = Obj(music.gameObject, "musicOff", false);
		Clickable(menu, "btnFeedBack").AddComponent<BtnFeedBack>().URL = "mailto:feedback@example.com";

		GameObject shop = Obj(menu, "shop");
		shop.AddComponent<BuyItems>();
		// DeclaredOnly leaves out inherited methods, so the shop gets one button for each public
		// instance method that BuyItems itself declares, named after that method. A tap sends that
		// name as a message to the shop. Each foreach pass has a fresh variable, so every lambda
		// keeps its own method.
		foreach (MethodInfo method in typeof(BuyItems).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
			Clickable(shop, method.Name, () => shop.SendMessage(method.Name));
		}
	}

	static GameObject EggAndBacon (GameObject lastScreen) {
		GameObject screen = Obj(null, "eggAndBaconScreen", false);
		Ingredients ingredients = screen.AddComponent<Ingredients>();
		ingredients.handPointer = Obj(screen, "handPointer");
		ingredients.smoke = Obj(screen, "smoke", false);
		ingredients.oil = Obj(screen, "oil", false);
		ingredients.oil.AddComponent<UISpriteAnimation>();
		// The action reads ingredients.btnOil at tap time, so it works even though btnOil is
		// assigned on the next line.
		ingredients.btnStartStove = Clickable(screen, "btnStartStove", () => {
			ingredients.smoke.SetActive(true);
			ingredients.handPointer.SetActive(false);
			ingredients.btnOil.isEnabled = true;
		}).AddComponent<UIImageButton>();
		ingredients.btnOil = Button(screen, "btnOil", () => { ingredients.oil.SetActive(true); ingredients.oilButtonClicked(); });
		ingredients.btnEgg = Food(screen, "egg", out ingredients.egg, out ingredients.eggCooked, ingredients.eggButtonClicked);
		ingredients.btnBacon = Food(screen, "bacon", out ingredients.bacon, out ingredients.baconCooked, ingredients.baconButtonClicked);
		ingredients.btnSausage = Food(screen, "sausage", out ingredients.sausage, out ingredients.sausageCooked, ingredients.sausageButtonClicked);

		ingredients.fryingSpoon = Obj(screen, "fryingSpoon", false);
		// spoon sits under the hidden fryingSpoon, so Find and Tap miss it until fryingSpoon is
		// shown.
		GameObject spoon = Clickable(ingredients.fryingSpoon, "spoon");
		spoon.AddComponent<spoonHandler>();
		spoon.AddComponent<TweenScale>();
		ingredients.plate = Clickable(screen, "plate");
		ingredients.plate.tag = "plate";
		ingredients.breadCooked = Obj(ingredients.plate, "breadCooked", false);

		// Hidden and without a Wire; btnBread shows it.
		GameObject toaster = Clickable(screen, "toaster", null, false);
		toaster.AddComponent<toasterHandler>();
		toaster.AddComponent<UITexture>();
		ingredients.btnBread = Button(screen, "btnBread", () => { ingredients.breadButtonClicked(); toaster.SetActive(true); });
		ingredients.btnNext = Next(screen, screen, "egg", ingredients.plate, lastScreen);
		return screen;
	}

	/// <summary>
	/// A raw item, the button that starts cooking it, and the cooked item that the spatula carries,
	/// tagged with the item's name.
	/// </summary>
	static UIButton Food (GameObject screen, string name, out UISprite raw, out UISprite cooked, Action cook) {
		// rawItem copies the out value because a lambda may not capture an out parameter.
		UISprite rawItem = raw = Sprite(screen, name, null, false);
		cooked = Sprite(screen, name + "Cooked", null, false);
		cooked.gameObject.tag = name;
		// The collider lets the cooked item be tapped or take part in a drop.
		cooked.gameObject.AddComponent<BoxCollider>();
		// The name "egg" gives "btnEgg". A tap shows the raw item, then runs the cook action.
		return Button(screen, "btn" + char.ToUpper(name[0]) + name.Substring(1), () => { rawItem.gameObject.SetActive(true); cook(); });
	}

	static GameObject Cereal (GameObject lastScreen) {
		GameObject screen = Obj(null, "cerealScreen", false);
		cerealHandler cereal = screen.AddComponent<cerealHandler>();
		cereal.cerealWindow = Obj(screen, "cerealWindow");
		cereal.cereal = Sprite(cereal.cerealWindow, "cereal", "cereal_1");
		Arrows<changeCereal>(cereal.cerealWindow);
		Clickable(cereal.cerealWindow, "btnSelect", () => { cereal.selectCereal(); cereal.enableAllButtons(); });

		cereal.cerealBowl = Obj(screen, "cerealBowl");
		cereal.cerealBowl.AddComponent<UITexture>();
		UISprite milk = Sprite(cereal.cerealBowl, "milk");
		// The milk starts fully transparent, and the pour made next is given this sprite.
		milk.alpha = 0;
		GameObject pour = MilkPour(screen, milk);
		cereal.sugar = Obj(screen, "sugar", false);
		cereal.btnMilk = Button(screen, "btnMilk", () => { cereal.milkClicked(); pour.SetActive(true); });
		cereal.btnSugar = Button(screen, "btnSugar", () => { cereal.sugarClicked(); cereal.startSugar(); cereal.sugar.SetActive(true); });
		cereal.btnSpoon = Button(screen, "btnSpoon", cereal.spoonClicked);
		cereal.btnNext = Next(screen, screen, "cereal", cereal.cerealBowl, lastScreen);
		return screen;
	}

	static GameObject Milkshake (GameObject lastScreen) {
		GameObject screen = Obj(null, "milkshakeScreen", false);
		fruitsHandler fruits = screen.AddComponent<fruitsHandler>();
		UISprite milk = Sprite(screen, "milk");
		// Here the milk starts empty by fill rather than by alpha, and its animation starts
		// disabled.
		milk.fillAmount = 0;
		milk.gameObject.AddComponent<UISpriteAnimation>().enabled = false;
		milk.gameObject.AddComponent<AudioSource>();
		GameObject pour = MilkPour(screen, milk);
		// The tag sets this pour apart from the cereal screen's, which keeps "Untagged".
		pour.tag = "milkblend";
		UISprite icecream = Sprite(screen, "icecream", null, false);
		fruits.btnMilk = Button(screen, "btnMilk", () => { fruits.milkClicked(); pour.SetActive(true); });
		fruits.btnIcecream = Button(screen, "btnIcecream", () => { fruits.icecreamClicked(); icecream.gameObject.SetActive(true); });
		fruits.fruits = Sprite(screen, "fruits", "fruitIcon_1", false);
		Arrows<changeFruits>(screen);
		fruits.btnFruits = Button(screen, "btnFruits", fruits.selectFruits);

		fruits.btnBlender = Button(screen, "btnBlender");
		fruits.btnBlender.gameObject.AddComponent<TweenScale>().enabled = false;
		startBlending blender = fruits.btnBlender.gameObject.AddComponent<startBlending>();
		blender.cover = Obj(screen, "cover", false);
		blender.milk = milk;
		blender.icecream = icecream;
		// The blender and fruitsHandler hold the same blendFruits sprite.
		blender.fruit = fruits.blendFruits = Sprite(screen, "blendFruits", null, false);
		blender.milkshakeGlass = Obj(screen, "milkshakeGlass", false).AddComponent<UITexture>();
		blender.btnNext = Next(screen, screen, "milkshake", blender.milkshakeGlass.gameObject, lastScreen);
		return screen;
	}

	static GameObject Waffle (GameObject lastScreen) {
		GameObject screen = Obj(null, "waffleScreen", false);
		wiffleIngredients waffle = screen.AddComponent<wiffleIngredients>();
		GameObject bowl = Obj(screen, "bowl");
		bowl.AddComponent<TweenPosition>().enabled = false;
		waffle.egg = Obj(bowl, "egg");
		waffle.sugar = Obj(bowl, "sugar", false);
		waffle.mixcher = Clickable(bowl, "mixcher");
		// The mixer starts untappable, so Tap and Drop refuse it until a script enables its
		// collider.
		waffle.mixcher.GetComponent<BoxCollider>().enabled = false;
		waffle.mixcher.AddComponent<UITexture>();
		mixcherHandler mixcher = waffle.mixcher.AddComponent<mixcherHandler>();
		// The order is relied on below. Index 0 is eggNew, which starts hidden. Index 1 is flour,
		// which starts transparent and is handed to handlingFlour.
		mixcher.bowlIngredients = new[] { "eggNew", "flour", "milk", "butter" }.Select(name => Sprite(waffle.mixcher, name)).ToArray();
		waffle.eggNew = mixcher.bowlIngredients[0].gameObject;
		waffle.eggNew.SetActive(false);
		mixcher.bowlIngredients[1].alpha = 0;
		mixcher.finalMixcher = Sprite(waffle.mixcher, "finalMixcher", "finalMixcher_1", false);
		mixcher.finalMixcher.gameObject.AddComponent<UISpriteAnimation>();
		waffle.mixingPointer = Obj(waffle.mixcher, "mixingPointer", false);
		GameObject flourPour = Obj(bowl, "flourPour", false);
		flourPour.AddComponent<handlingFlour>().flour = mixcher.bowlIngredients[1];

		string[] names = { "btnEgg", "btnSugar", "btnFlour", "btnMilk", "btnButter", "btnOil" };
		// Names and actions pair by index. The last three are null, so Clickable gives those
		// buttons no Wire, and their taps reach only their own scripts.
		Action[] adds = { waffle.changeEgg, () => { waffle.sugar.SetActive(true); waffle.startSugar(); }, () => flourPour.SetActive(true), null, null, null };
		for (int i = 0; i < names.Length; i++) {
			Button(bowl, names[i], adds[i]).gameObject.AddComponent<handleUsedButons>();
		}

		GameObject makerScreen = mixcher.makerScreen = Obj(screen, "makerScreen", false);
		WiffleMakerHandler maker = makerScreen.AddComponent<WiffleMakerHandler>();
		GameObject part = Obj(makerScreen, "makerPart");
		part.AddComponent<TweenPosition>().enabled = false;
		maker.makerMachine = Clickable(part, "makerMachine").AddComponent<UITexture>();
		openMakerMachine machine = maker.makerMachine.gameObject.AddComponent<openMakerMachine>();
		// One txtPour object is shared by the maker handler and the machine script.
		maker.txtPour = machine.txtPour = Obj(part, "txtPour", false);
		maker.pourAnim = Obj(part, "pourAnim", false);
		maker.pourAnim.AddComponent<UISpriteAnimation>();
		maker.wiffleFlour = Obj(part, "wiffleFlour", false);
		maker.txtClose = Obj(part, "txtClose", false);
		maker.smokeAnim = Obj(part, "smokeAnim", false);
		maker.pointer = Obj(part, "pointer", false);
		machine.bakedFlour = Obj(part, "bakedFlour", false);
		machine.wiffleScreen = Obj(screen, "wiffleScreen", false);
		// Nothing shows this Next: it comes with wiffleScreen.
		Next(machine.wiffleScreen, screen, "waffle", Obj(machine.wiffleScreen, "waffle"), lastScreen).SetActive(true);
		return screen;
	}

	static GameObject LastScreen () {
		GameObject screen = Obj(null, "lastScreen", false);
		LastScreenIngredients last = screen.AddComponent<LastScreenIngredients>();
		last.lastScreenUI = Obj(screen, "lastScreenUI");
		// The bakery and fruit items sit inside hidden slot objects. The drink and spoon items are
		// hidden sprites themselves.
		last.bakeryItem = Sprite(Obj(screen, "bakerySlot", false), "bakeryItem");
		last.fruitItem = Sprite(Obj(screen, "fruitSlot", false), "fruitItem");
		last.drinkItem = Sprite(screen, "drinkItem", null, false);
		last.spoonItem = Sprite(screen, "spoonItem", null, false);
		last.btnBakery = Category(last, "btnBakery", "bakery");
		last.btnFruits = Category(last, "btnFruits", "fruit");
		last.btnDrinks = Category(last, "btnDrinks", "drink");
		last.btnSpoon = Category(last, "btnSpoon", "spoon");

		last.finalParticles = Obj(screen, "finalParticles");
		last.finalParticles.AddComponent<ParticleSystem>();
		// Component.renderer returns the object's first Renderer, so this is the one reached
		// through it.
		last.finalParticles.AddComponent<Renderer>();
		last.finalParticles.AddComponent<SetRenderQueue>().renderQueue = 3100;

		GameObject finalButtons = Obj(screen, "finalButtons", false);
		// finalButtons is created first so the Done action can show it.
		Button(last.lastScreenUI, "btnDone", () => { last.finalButtonClicked(); last.disableParticles(); finalButtons.SetActive(true); })
			.gameObject.AddComponent<TweenPosition>().enabled = false;
		Clickable(finalButtons, "btnTakePhoto").AddComponent<BtnTakePhoto>().finalButtons = finalButtons;
		Clickable(finalButtons, "btnSendEmail").AddComponent<BtnSendEmail>().finalButtons = finalButtons;
		Clickable(finalButtons, "btnFb").AddComponent<BtnFb>();
		Clickable(finalButtons, "btnHome").AddComponent<btnHome>();
		return screen;
	}

	/// <summary>
	/// A category button of the last screen, with its exit tween, and its panel of items tagged
	/// with the kind; picking an item closes the panel.
	/// </summary>
	static UIButton Category (LastScreenIngredients last, string name, string kind) {
		// For "fruit", this gives fruitPanel, holding fruit_1 and fruit_2, each tagged "fruit" and
		// showing a sprite of its own name.
		GameObject panel = Obj(last.lastScreenUI, kind + "Panel", false);
		for (int i = 1; i <= 2; i++) {
			// The Wire closes the panel before selectLastItem, which was added later, gets the
			// tap.
			GameObject item = Clickable(panel, kind + "_" + i, () => panel.SetActive(false));
			item.tag = kind;
			item.AddComponent<UISprite>().spriteName = kind + "_" + i;
			item.AddComponent<selectLastItem>();
		}
		UIButton button = Button(last.lastScreenUI, name, () => { last.disableScreenButtons(); panel.SetActive(true); });
		button.gameObject.AddComponent<TweenPosition>().enabled = false;
		return button;
	}

	/// <summary>
	/// The hidden Next button: goToLastScreen, tagged with the breakfast.
	/// </summary>
	static GameObject Next (GameObject parent, GameObject screen, string tag, GameObject breakfast, GameObject lastScreen) {
		GameObject next = Clickable(parent, "btnNext", null, false);
		next.tag = tag;
		goToLastScreen go = next.AddComponent<goToLastScreen>();
		go.currentScreen = screen;
		go.lastScreen = lastScreen;
		go.breakfastToGo = breakfast;
		return next;
	}

	/// <summary>
	/// The new() constraint is needed by AddComponent. The two arrows share type T and differ only
	/// in name and tag.
	/// </summary>
	static void Arrows<T> (GameObject parent) where T : MonoBehaviour, new() {
		foreach (string arrow in new[] { "back", "next" }) {
			GameObject button = Clickable(parent, arrow);
			button.tag = arrow;
			button.AddComponent<T>();
		}
	}

	/// <summary>
	/// The hidden milk pour, which fills the given milk sprite.
	/// </summary>
	static GameObject MilkPour (GameObject screen, UISprite milk) {
		GameObject pour = Obj(screen, "milkPour", false);
		pour.AddComponent<UITexture>();
		pour.AddComponent<milkHandling>().milk = milk;
		return pour;
	}

	static GameObject Obj (GameObject parent, string name, bool shown = true) {
		GameObject gameObject = new GameObject(name);
		if (parent != null) {
			// The parent setter keeps the world position. During Build every object is still at
			// the origin, so localPosition stays zero.
			gameObject.transform.parent = parent.transform;
		}
		// Set after parenting. A hidden object hides its subtree from Find, Show and the player
		// loop.
		gameObject.SetActive(shown);
		return gameObject;
	}

	/// <summary>
	/// An object that takes taps, and what a tap on it does beside its own scripts.
	/// </summary>
	static GameObject Clickable (GameObject parent, string name, Action click = null, bool shown = true) {
		GameObject gameObject = Obj(parent, name, shown);
		gameObject.AddComponent<BoxCollider>();
		if (click != null) {
			gameObject.AddComponent<Wire>().click = click;
		}
		return gameObject;
	}

	static UIButton Button (GameObject parent, string name, Action click = null) {
		// UIButton.isEnabled switches the collider made by Clickable.
		return Clickable(parent, name, click).AddComponent<UIButton>();
	}

	static UISprite Sprite (GameObject parent, string name, string spriteName = null, bool shown = true) {
		UISprite sprite = Obj(parent, name, shown).AddComponent<UISprite>();
		// With no sprite name, the object's name is used, so "milk" shows as "sprite milk".
		sprite.spriteName = spriteName ?? name;
		return sprite;
	}
}
