// The host's part, which Unity does on a phone: lays out a level's objects with the scripts and their
// fields set as a scene would, runs frames, and turns typed commands into mouse presses.
// Textures are blank placeholders with names.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Lays out levels 0 and 1 as scenes would have them, and turns object names into mouse presses at
/// the object's screen point. Tests reuse it, so every call works on the shared static Engine.
/// </summary>
public static class Scenes {
	/// <summary>
	/// Seconds each simulated frame advances, so Wait(1) runs 20 frames and a click (press frame
	/// plus release frame) takes 0.1 s.
	/// </summary>
	public const float FrameLength = 0.05f;

	// Screen size and level, then the level's objects; no frame runs yet.
	public static void Open(int level, int width, int height) {
		// Set before the level is laid out, so the cameras and resizing scripts see this size on
		// their first frame and ScreenPoint converts with it.
		Screen.SetResolution(width, height, true);
		// Cleared so that an Exit from an earlier open, as in another test, does not stop the new
		// run.
		Engine.quit = false;
		// Assigned with = rather than added, so opening again replaces the handler instead of
		// stacking a second layout.
		Engine.Layout = Lay;
		// Load sends OnDestroy to the old level's awake scripts, clears the objects and
		// coroutines, and calls Lay; no frame runs, so no Awake has happened yet.
		Engine.Load(level);
	}

	public static GameObject Find(string name) {
		// Gives the first object with that name, or null; the name must match exactly, with
		// spaces, such as "Main Camera".
		return Engine.Objects.Find(o => o.name == name);
	}

	/// <summary>
	/// When the name is not found, no input is sent, no frame runs and false comes back.
	/// </summary>
	public static bool Press(string name) { return At(ScreenPoint(name), Engine.Press); }

	public static bool Release(string name) { return At(ScreenPoint(name), Engine.Release); }

	// Press on the object in one frame, release there in the next.
	public static bool Click(string name) {
		Vector3 point = ScreenPoint(name);
		// The && stops at a missing object, so no release is sent; otherwise GetKeyDown holds in
		// one frame and GetKeyUp in the next, at the same point.
		return At(point, Engine.Press) && At(point, Engine.Release);
	}

	public static void Wait(float seconds) {
		// The 0.001 tolerance keeps float drift from adding a frame: Wait(1) runs 20 frames and
		// Wait(0.1) runs 2, while Wait(0) or a negative time runs none.
		for (float t = 0; t < seconds - 0.001f; t += FrameLength) Engine.Frame(FrameLength);
	}

	static bool At(Vector3 point, Action<Vector3> input) {
		// Any negative depth counts as no object: the press is not sent and no frame runs.
		if (point.z < 0) return false;
		input(point);
		Engine.Frame(FrameLength);
		return true;
	}

	// z below 0 when there is no such object.
	static Vector3 ScreenPoint(string name) {
		GameObject o = Find(name);
		// With the camera at (0, 0, -10), orthographicSize 2.4 and an 800 by 480 screen, Language2
		// at (0.45, 0.176, 0) maps to (445, 257.6, 10), since one pixel is 0.01 units.
		return o == null ? new Vector3(0, 0, -1) : Camera.main.WorldToScreenPoint(o.transform.position);
	}

	static void Lay(int level) {
		// Any other level, such as the 2 that Left asks for, lays out nothing, so that level is
		// left empty.
		if (level == 0) MainMenu();
		if (level == 1) PaintPage();
	}

	static Texture2D Tex(string name) {
		// Only the name matters: States and the tests read texture names to tell which image is
		// shown.
		Texture2D texture = new Texture2D(1, 1);
		texture.name = name;
		return texture;
	}

	// Textures named name, name 1, name 2 ...
	static Texture2D[] Frames(string name, int count) {
		Texture2D[] textures = new Texture2D[count];
		// Frames("Brush", 11) gives "Brush", "Brush 1" up to "Brush 10".
		for (int i = 0; i < count; i++) textures[i] = Tex(i == 0 ? name : name + " " + i);
		return textures;
	}

	static GameObject Add(string name, GameObject parent, float x, float y, float z, float width, float height, bool clickable) {
		GameObject o = new GameObject(name);
		// Set before the position, so the position is local: PremiumClose at (1, 0.6, -0.1) in a
		// dialog at (2.4, 1.3, -1) ends up at world (3.4, 1.9, -1.1).
		if (parent != null) o.transform.parent = parent.transform;
		o.transform.localPosition = new Vector3(x, y, z);
		// Width and height are also the size of the click box that Physics.Raycast tests against.
		o.transform.localScale = new Vector3(width, height, 1);
		// Every laid-out object gets a renderer, so States always has a texture name to print.
		o.AddComponent<Renderer>().material.mainTexture = Tex(name);
		// Only objects with a Collider can be hit by a click.
		if (clickable) o.AddComponent<Collider>();
		return o;
	}

	static GameObject MainCamera() {
		// With the camera at z -10, an object's screen depth is its z plus 10.
		GameObject cam = Add("Main Camera", null, 0, 0, -10, 1, 1, false);
		// Camera.main finds only an active object with this tag and a Camera.
		cam.tag = "MainCamera";
		// At 800 by 480 this shows 2.4 units above and below the centre, 0.01 units a pixel.
		cam.AddComponent<Camera>().orthographicSize = 2.4f;
		return cam;
	}

	static AnimParent Anim(GameObject o, float fps) {
		AnimParent anim = o.AddComponent<AnimParent>();
		anim.tex_ani = Frames(o.name, 3);
		anim.aniFps = fps;
		return anim;
	}

	static void MainMenu() {
		MainCamera().AddComponent<ResizingCamera>();
		GameObject manager = Add("Manager", null, 0, 0, 0, 1, 1, false);

		GameObject background = Add("Background", null, 0, 0, 5, 8, 4.8f, false);
		background.AddComponent<MultiSolution1>();
		GameObject title = Add("Title", null, 0, 1.7f, 0, 4, 0.8f, false);
		GameObject exit = Add("Exit", null, 3.4f, -2, 0, 0.8f, 0.5f, true);
		exit.tag = "exitBTN";
		GameObject[] language = {
			Add("Language1", null, -1.76f, 0.176f, 0, 1, 0.5f, true), Add("Language2", null, 0.45f, 0.176f, 0, 1, 0.5f, true),
			Add("Language3", null, -1.76f, -0.6f, 0, 1, 0.5f, true), Add("Language4", null, 0.45f, -0.6f, 0, 1, 0.5f, true) };
		// Starts over Language1 and in front of the buttons; the tests expect it over the chosen
		// language's button.
		GameObject choose = Add("Choose", null, -1.76f, 0.176f, -0.6f, 1.1f, 0.6f, false);

		GameObject premiumButton = Add("PremiumButton", null, -3.3f, 1.9f, 0, 0.8f, 0.6f, true);
		GameObject premiumDialog = Add("PremiumDialog", null, 2.4f, 1.3f, -1, 2.4f, 1.6f, false);
		Add("GoPremium", premiumDialog, 0, 0, -0.1f, 1.2f, 0.5f, true).AddComponent<premium>();
		Add("PremiumClose", premiumDialog, 1, 0.6f, -0.1f, 0.3f, 0.3f, true).AddComponent<Xbtn>().dialog = premiumDialog;
		// Hidden only after its children are added, so the recursion hides GoPremium and
		// PremiumClose too.
		premiumDialog.SetActiveRecursively(false);

		GameObject settingButton = Add("SettingButton", null, -3.3f, 1.1f, 0, 0.8f, 0.6f, true);
		GameObject settingDialog = Add("SettingDialog", null, 2.4f, -1.2f, -1, 2.4f, 1.6f, false);
		ButtonParent settingClose = Add("SettingClose", settingDialog, 1, 0.6f, -0.1f, 0.3f, 0.3f, true).AddComponent<ButtonParent>();
		settingClose.tex_Normal = Tex("SettingClose");
		settingClose.tex_OnPress = Tex("SettingClose pressed");
		settingClose.obj_pop = settingDialog;
		settingDialog.SetActiveRecursively(false);

		GameObject stars = Add("Stars", null, -2.4f, -2, 0, 1, 0.4f, true);
		stars.AddComponent<TextMesh>();

		GameObject left = Add("Left", null, -3.5f, 0, 0, 0.6f, 0.8f, true);
		LeftButton leftButton = left.AddComponent<LeftButton>();
		leftButton.tex_Normal = Tex("Left");
		leftButton.tex_OnPress = Tex("Left pressed");
		left.AddComponent<ClickSound>();
		left.AddComponent<AudioSource>();
		RightButton right = Add("Right", null, 3.5f, 0, 0, 0.6f, 0.8f, true).AddComponent<RightButton>();
		right.tex_Normal = Tex("Right");
		right.tex_OnPress = Tex("Right pressed");

		GameObject starDialog = Add("StarDialog", null, 0, 0, -2, 4, 3, false);
		GameObject panel = Add("Panel", starDialog, 0, 0, -0.1f, 4, 3, false);
		GameObject pane2 = Add("Pane2", starDialog, 0, 0, -0.05f, 4, 3, false);
		useStar usePaint = Add("UsePaint", panel, -0.8f, -1.3f, -0.1f, 1.2f, 0.5f, true).AddComponent<useStar>();
		usePaint.type = "paint";
		usePaint.dialog = starDialog;
		usePaint.panel = panel;
		usePaint.pane2 = pane2;
		Add("StarClose", panel, 1.6f, 1.2f, -0.1f, 0.3f, 0.3f, true).AddComponent<Xbtn>().dialog = starDialog;
		Add("FreeCoin", pane2, 0.8f, -1.3f, -0.1f, 1.2f, 0.5f, true).AddComponent<freeCoin>().dialog = starDialog;
		starDialog.SetActiveRecursively(false);
		// Right shows this dialog instead of loading the paint page while paint is locked.
		right.pop = starDialog;

		// Loops at one image a second from the first frame: "Mascot", "Mascot 1", "Mascot 2", then
		// round again.
		Anim(Add("Mascot", null, 2.2f, -1.6f, 0, 1, 1, false), 1).AutoPlay = true;
		AnimParent star = Anim(Add("Star", null, -3.5f, -2, 0, 0.5f, 0.5f, true), 0);
		star.OncePlay = true;
		star.ButtonPlay = true;
		// A click on Stars also plays Star's animation, as long as ButtonPlay stays true.
		star.ClickObject = stars;

		// Frame calls each phase in the order scripts were added, so sub2Txt's Awake loads the
		// saved language before the Awake of mainManager below.
		manager.AddComponent<sub2Txt>();
		ThankyouMoney money = manager.AddComponent<ThankyouMoney>();
		money.pakageName = "TelActivity";
		money.premiumUrl = "market://details?id=com.example.premium";
		money.textMesh = stars.GetComponent<TextMesh>();
		// With AD_On true the first frame shows the ad banner.
		manager.AddComponent<AdListener>().AD_On = true;
		mainManager main = manager.AddComponent<mainManager>();
		main.primiumBTN = premiumButton;
		main.primiumDialog = premiumDialog;
		main.settingBTN = settingButton;
		main.settingDialog = settingDialog;
		main.Language = language;
		main.Choose = choose;
		main.mainBG = background;
		// Two images each, the plain one and " 1": choosing Language2 shows "Background 1", "Title
		// 1" and "Exit 1", and Language3 shows the plain ones again.
		main.mainBGTexture = Frames("Background", 2);
		main.mainTXT = title;
		main.mainTXTTexture = Frames("Title", 2);
		main.exitTXT = exit;
		main.exitTXTTexture = Frames("Exit", 2);
		// The same dialog Right shows; the paint page's ClickManager is given PaintPop instead.
		manager.AddComponent<ClickManager>().pop = starDialog;
		manager.AddComponent<SpaceFinder>();
	}

	static void PaintPage() {
		MainCamera().AddComponent<CameraResize>();
		GameObject paint = Add("Paint", null, 0, 0, 0, 1, 1, false);
		GameObject paintPop = Add("PaintPop", null, 0, 0, -1, 1, 1, false);
		// Starts hidden; while it is shown, the paint page's ClickManager passes no clicks on.
		paintPop.active = false;
		paint.AddComponent<ClickManager>().pop = paintPop;
		paint.AddComponent<RManager>();

		GameObject colorPanel = Add("ColorPanel", null, 0, 2, 0, 8, 1, false);
		GameObject[] tubes = new GameObject[11];
		for (int i = 0; i < tubes.Length; i++) {
			// Tube i sits at x = -3.5 + 0.6 i inside the panel, from -3.5 for Tube0 to 2.5 for
			// Tube10, and colorNum equals i.
			tubes[i] = Add("Tube" + i, colorPanel, -3.5f + 0.6f * i, 0, -0.1f, 0.5f, 0.8f, true);
			ColorTube tube = tubes[i].AddComponent<ColorTube>();
			tube.tex_Normal = Tex("Tube" + i);
			tube.tex_Press = Tex("Tube" + i + " pressed");
			tube.colorNum = i;
		}
		// Clicking it moves it to y 3.0 and the panel down to 0.7; choosing a tube returns both.
		GameObject brush = Add("Brush", null, 3.5f, 1.9f, -0.5f, 0.6f, 0.6f, true);
		ColorManager colorManager = colorPanel.AddComponent<ColorManager>();
		colorManager.obj_Color = tubes;
		colorManager.obj_TubeBtn = brush;
		colorPanel.AddComponent<ResizingTextrue>();
		BrushButton brushButton = brush.AddComponent<BrushButton>();
		// Image i goes with tube i, so choosing Tube3 shows "Brush 3".
		brushButton.tex_Normal = Frames("Brush", 11);
		brushButton.obj_ColorManager = colorPanel;
		// Starts on "Brush 10", the image of the last tube.
		brush.renderer.material.mainTexture = brushButton.tex_Normal[10];

		GameObject caption = Add("Caption", null, 0, -2, 0, 1, 1, false);
		// At 1600 by 960 the tests expect this offset doubled to (20, 40).
		caption.AddComponent<GUIText>().pixelOffset = new Vector2(10, 20);
		caption.AddComponent<MultiSolution1>().isText = true;
	}
}

static class Program {
	// dotnet run --project example [-- LEVEL [WIDTH HEIGHT]], then a command a line:
	// click NAME, press NAME, release NAME, wait SECONDS.
	static void Main(string[] args) {
		// A level argument that is not a number makes int.Parse throw.
		int level = args.Length > 0 ? int.Parse(args[0]) : 0;
		// Width and height are used only when both are given; with just a level the screen is 800
		// by 480.
		Scenes.Open(level, args.Length > 2 ? int.Parse(args[1]) : 800, args.Length > 2 ? int.Parse(args[2]) : 480);
		// Added after Open, so the first load is not printed but every later load is, after Lay
		// has laid it out.
		Engine.Layout += n => { Console.WriteLine("level " + n + " loaded"); };
		// An empty before-map prints nothing and records a baseline; the second call prints what
		// the first frame's Awake, Start and Update changed.
		Dictionary<GameObject, string[]> seen = States(new Dictionary<GameObject, string[]>());
		Engine.Frame(Scenes.FrameLength);
		seen = States(seen);
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) {
			// Splits off only the command, so a name with spaces such as "Main Camera" stays
			// whole.
			string[] words = line.Trim().Split(' ', 2);
			// A command with no argument gets an empty name, which finds no object.
			string name = words.Length > 1 ? words[1] : "";
			bool found = true;
			// Found stays true for wait and for unknown commands, so only a missing object prints
			// "no object".
			if (words[0] == "click") found = Scenes.Click(name);
			else if (words[0] == "press") found = Scenes.Press(name);
			else if (words[0] == "release") found = Scenes.Release(name);
			else if (words[0] == "wait") Scenes.Wait(float.Parse(name, System.Globalization.CultureInfo.InvariantCulture));
			else if (words[0] != "") Console.WriteLine("unknown command " + words[0]);
			// Blank lines do nothing and print nothing.
			if (!found) Console.WriteLine("no object " + name);
			seen = States(seen);
		}
		// Printed only when Exit ended the loop; running out of input ends silently.
		if (Engine.quit) Console.WriteLine("quit");
	}

	// Prints what changed on each object seen before, and returns what every object shows now.
	static Dictionary<GameObject, string[]> States(Dictionary<GameObject, string[]> before) {
		Dictionary<GameObject, string[]> now = new Dictionary<GameObject, string[]>();
		foreach (GameObject o in Engine.Objects) {
			// Every object laid out by Scenes has a renderer, but one without any is printed as
			// showing nothing.
			Texture texture = o.renderer == null ? null : o.renderer.material.mainTexture;
			TextMesh text = o.GetComponent<TextMesh>();
			// Five facts per object, compared by index; a change prints as, say, "Brush shows
			// Brush 3".
			now[o] = new string[] {
				o.active ? "shown" : "hidden", "moved to " + o.transform.localPosition, "scaled to " + o.transform.localScale,
				"shows " + (texture == null ? "nothing" : texture.name), "reads " + (text == null ? "" : text.text) };
			string[] old;
			// Objects of a newly loaded level have no earlier entry, so their first state is
			// recorded without printing.
			if (before.TryGetValue(o, out old))
				for (int i = 0; i < old.Length; i++)
					if (old[i] != now[o][i]) Console.WriteLine(o.name + " " + now[o][i]);
		}
		return now;
	}
}
