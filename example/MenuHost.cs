using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Does the engine's and the editor's part: builds each screen in code with the game's classes,
/// sets their fields as the editor would, and runs frames from typed commands.
/// </summary>
public class MenuHost
{
	public const string Usage = "usage: scene store Cash|Gold|Convert | scene freecash|exit|levels|guns|effects | click X Y | drag X1 Y1 X2 Y2 | key NAME | frames N | event NAME | screen W H | show";

	Vector3 mouse;

	// Runs one command; false once the game has quit.
	public bool Command(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			Run(words);
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
		{
			Console.WriteLine(Usage);
		}
		if (!Engine.HasQuit)
			return true;
		Console.WriteLine("Application.Quit: the game ends");
		return false;
	}

	void Run(string[] words)
	{
		switch (words[0])
		{
			case "scene": Scene(words[1], words.Length > 2 ? words[2] : null); break;
			case "click": Frame(Point(words, 1), true, true); break;
			case "drag": Drag(Point(words, 1), Point(words, 3)); break;
			case "key": Engine.RunFrame(mouse, false, false, Enum.Parse<KeyCode>(words[1])); break;
			case "frames": for (int i = int.Parse(words[1]); i > 0; i--) Frame(mouse, false, false); break;
			case "event": foreach (GameObject g in Engine.Objects.ToArray()) g.SendMessage(words[1]); break;
			case "screen": Screen.width = int.Parse(words[1]); Screen.height = int.Parse(words[2]); break;
			case "show": Show(); break;
			default: throw new ArgumentException();
		}
	}

	static Vector3 Point(string[] words, int at) =>
		new Vector3(float.Parse(words[at], CultureInfo.InvariantCulture), float.Parse(words[at + 1], CultureInfo.InvariantCulture), 0f);

	void Frame(Vector3 position, bool down, bool up)
	{
		mouse = position;
		Engine.RunFrame(mouse, down, up, KeyCode.None);
	}

	// Presses at from, moves to to over a few frames and releases there.
	void Drag(Vector3 from, Vector3 to)
	{
		Frame(from, true, false);
		for (int i = 1; i < 5; i++)
			Frame(from + (to - from) * (i / 5f), false, false);
		Frame(to, false, true);
	}

	void Scene(string name, string kind)
	{
		if (!(name == "store" ? new[] { "Cash", "Gold", "Convert" }.Contains(kind) : kind == null))
			throw new ArgumentException();
		Action build = name switch
		{
			"store" => () => Store(kind),
			"freecash" => FreeCash,
			"exit" => Exit,
			"levels" => Levels,
			"guns" => Guns,
			"effects" => Effects,
			_ => throw new ArgumentException()
		};
		Engine.ClearScreen();
		build();
	}

	static Texture2D Tex(string name, int width, int height) => new Texture2D(width, height) { name = name };

	static Texture[] Strips(string name, int count) =>
		Enumerable.Range(0, count).Select(i => (Texture)Tex(name + i, 640, 80)).ToArray();

	static T Add<T>(string name, Vector3 position = default) where T : Component, new()
	{
		T component = new GameObject(name).AddComponent<T>();
		component.transform.position = position;
		return component;
	}

	static T Child<T>(Component parent, string name, Vector3 position = default) where T : Component, new()
	{
		T component = Add<T>(name, position);
		component.transform.parent = parent.transform;
		return component;
	}

	// Clip area and swipe area in 1280x800 GUI space (from the top); the swipe area is taken from the bottom.
	static void Area(SwipeManager manager, int x, int y, int width, int height, int step, int limiter)
	{
		(manager.x1, manager.x2, manager.x3, manager.x4) = (x, y, width, height);
		(manager.MouseRectX, manager.MouseRectY, manager.MouseRectWidth, manager.MouseRectHeight) = (x, 800 - y - height, width, height);
		manager.limiter = limiter;
		manager.minXPos = 0;
		manager.maxXPos = step * (manager.obj.Length - limiter);
	}

	static void StorePage()
	{
		StorePage page = Add<StorePage>("StorePage");
		page.moneyText = Child<GUIText>(page, "MoneyText");
		page.goldText = Child<GUIText>(page, "GoldText");
		page.goldBtn = Child<GUITexture>(page, "GoldBtn", new Vector3(0.9f, 0.9f, 0f));
		page.goldBtn.texture = Tex("goldBtn", 100, 50);
		page.goldBtn.pixelInset = new Rect(0, 0, 100, 50);
		page.goldBtnShine = Tex("goldBtnShine", 100, 50);
	}

	static void Store(string kind)
	{
		StorePage();
		Add<OBMENOInApps>("OBMENOInApps");
		Add<SwipeControl>("SwipeControl");
		SwipeManagerForCGC manager = Add<SwipeManagerForCGC>("SwipeManagerForCGC");
		manager.SelectedStrip = kind;
		manager.CashStrip = Strips("cashStrip", 8);
		manager.GoldStrip = Strips("goldStrip", 8);
		manager.ConvertStrip = Strips("convertStrip", 9);
		manager.guiStyle = manager.convertTextStyle = new GUIStyle();
		manager.obj = new Transform[9];
		for (int i = 0; i < 9; i++)
		{
			SwipeGUIForCGC strip = Add<SwipeGUIForCGC>(i.ToString());
			(strip.WidthOfGUITexture, strip.HeightOfGUITexture) = (640, 80);
			strip.buyBtnCash = Tex("buyBtnCash", 131, 78);
			strip.buyBtnGold = Tex("buyBtnGold", 131, 78);
			strip.buyBtnConvert = Tex("buyBtnConvert", 131, 78);
			strip.cashMoneySym = strip.GoldSym = strip.GoldSym_Convert = strip.CashSym_Convert = Tex("symbol", 60, 52);
			(strip.cashStripText, strip.goldStripText, strip.convertStripText) = ("Cash pack " + i, "Gold pack " + i, "Convert tier " + i);
			(strip.cash_StripText_X, strip.gold_StripText_X, strip.cash_StripText_Y, strip.gold_StripText_Y) = (170, 170, 27, 27);
			manager.obj[i] = strip.transform;
		}
		Area(manager, 320, 300, 640, 80, 640, 1);
	}

	static void FreeCash()
	{
		StorePage();
		Add<SwipeControl>("SwipeControl");
		SwipeManagerForFreeCash manager = Add<SwipeManagerForFreeCash>("SwipeManagerForFreeCash");
		manager.HorizontalSlide = false;
		manager.FreeCashStrip = Strips("freeCashStrip", 20);
		manager.guiStyleForText = manager.guistyleForAchievedGoldText = new GUIStyle();
		manager.obj = new Transform[20];
		for (int i = 0; i < 20; i++)
		{
			// Even achievements are done, odd ones at 60.
			manager.fillAmount[i] = i % 2 == 0 ? 100 : 60;
			SwipeGUIForFreeCash strip = Add<SwipeGUIForFreeCash>(i.ToString());
			(strip.WidthOfGUITexture, strip.HeightOfGUITexture) = (640, 80);
			strip.buyBtnRed = Tex("buyBtnRed", 131, 78);
			strip.buyBtnWhite = Tex("buyBtnWhite", 131, 78);
			strip.goldBar = Tex("goldBar", 30, 40);
			strip.achievementLogo = Tex("achievementLogo", 100, 100);
			(strip.achievementText, strip.goldsAchievedText) = ("Achievement " + i, "gold");
			manager.obj[i] = strip.transform;
		}
		Area(manager, 320, 150, 700, 500, 100, 5);
	}

	// Comes up shown, as the menu's back key shows it.
	static void Exit()
	{
		GUITexture background = Add<GUITexture>("AreUSure", new Vector3(0.25f, 0.25f, 0f));
		background.texture = Tex("AreUSure_Bg", 640, 400);
		background.pixelInset = new Rect(0, 0, 640, 400);
		AreUSure dialog = background.gameObject.AddComponent<AreUSure>();
		dialog.gameObject.AddComponent<ButtonAnims>();
		dialog.AreUSure_Bg = background.texture;
		dialog.Yes_Btn = Child<GUITexture>(dialog, "Yes_Btn", new Vector3(0.3f, 0.35f, 0f));
		dialog.No_Btn = Child<GUITexture>(dialog, "No_Btn", new Vector3(0.55f, 0.35f, 0f));
		foreach (GUITexture button in new[] { dialog.Yes_Btn, dialog.No_Btn })
		{
			button.texture = Tex(button.name, 200, 100);
			button.pixelInset = new Rect(0, 0, 200, 100);
		}
		GameEnums.IsShownAreUSure = true;
	}

	static void Levels()
	{
		Add<SwipeControl>("SwipeControl");
		SwipeManager manager = Add<SwipeManager>("SwipeManager");
		manager.obj = Enumerable.Range(1, 6).Select(i => new GameObject("Level" + i).transform).ToArray();
		(manager.MouseRectWidth, manager.MouseRectHeight, manager.limiter) = (1280, 800, 1);
	}

	static void Guns()
	{
		for (int i = 1; i <= 3; i++)
		{
			UpDownGun gun = Add<UpDownGun>("Sniper" + i, new Vector3(2 * i, 0f, 0f));
			gun.gameObject.AddComponent<Animator>();
			gun.gameObject.AddComponent<CarRotator>().enabled = false;
		}
	}

	static void Effects()
	{
		Add<cloudMovement>("Cloud", new Vector3(-2.45f, 5f, 10f));
		Add<AutoBloodScale>("BloodSplat").transform.localScale = new Vector3(2f, 2f, 2f);
		GUITexture background = Add<GUITexture>("Bg");
		background.gameObject.tag = "Bg";
		GUITexture logo = Add<GUITexture>("Logo", new Vector3(0.5f, 0.5f, 0f));
		foreach (GUITexture texture in new[] { background, logo })
		{
			texture.texture = Tex(texture.name, 256, 128);
			texture.pixelInset = new Rect(0, 0, 256, 128);
			texture.gameObject.AddComponent<BgScaler>();
		}
	}

	static string F(float f) => f.ToString("0.###", CultureInfo.InvariantCulture);
	static string F(Vector3 v) => "(" + F(v.x) + ", " + F(v.y) + ", " + F(v.z) + ")";
	static string F(Rect r) => "(" + F(r.x) + ", " + F(r.y) + ", " + F(r.width) + ", " + F(r.height) + ")";

	static void Show()
	{
		Console.WriteLine("prefs: " + string.Join(", ", Engine.Prefs.Select(p => p.Key + "=" + p.Value)));
		foreach (GameObject g in Engine.Objects)
		{
			Transform t = g.transform;
			string line = g.name + " at " + F(t.position) + " scale " + F(t.localScale) + " rotation " + F(t.eulerAngles);
			foreach (Behaviour b in g.GetComponents<Behaviour>().Where(b => b.enabled))
			{
				line += " | " + b.GetType().Name;
				if (b is GUIText text)
					line += " \"" + text.text + "\"";
				if (b is GUITexture texture)
					line += " " + texture.texture?.name + " " + F(texture.GetScreenRect());
			}
			Console.WriteLine(line);
		}
		foreach ((string what, Rect rect) in Engine.Drawn)
			Console.WriteLine("drawn " + what + " " + F(rect));
	}
}
