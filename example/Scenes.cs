// The scenes Intro, Plugins and Menu, built in code as Unity's loader would build them from the scene
// files: the objects, tags, components and inspector values that the scripts look up.
using System;
using UnityEngine;
using UnityEngine.UI;

public static partial class GameHost
{
	public static readonly string[] HeroNames = { "ThunderMan", "Rockman", "FireGirl" };

	// The build's first scene: the intro movie, its splash, and on to Plugins (IntroMoviePlayer).
	static void BuildIntro()
	{
		GameObject intro = Obj("IntroMovie");
		IntroMoviePlayer player = Add<IntroMoviePlayer>(intro);
		Set(player, "movieFileName", "intro");
		Set(player, "originalSplash", Obj("Splash", intro, active: false));
	}

	// The managers every scene shares, kept across loads. One of each: loading Plugins again keeps
	// the ones already there.
	static void BuildPlugins()
	{
		if (UnityEngine.Object.FindObjectOfType<GameManager>() == null)
			Keep(Add<GameManager>(Obj("GameManager")));
		if (UnityEngine.Object.FindObjectOfType<SoundManager>() == null)
		{
			SoundManager sound = Add<SoundManager>(Obj("SoundManager"));
			sound.playerSounds = new[] { NewClip("footstep") };
			sound.otherSounds = new AudioClip[12];
			for (int i = 0; i < sound.otherSounds.Length; i++)
				sound.otherSounds[i] = NewClip("other" + i);
			sound.otherSounds[5] = NewClip("car_explosion");
			sound.otherSounds[6] = NewClip("rocket_hit");
			sound.otherSounds[7] = NewClip("rocket_launch");
			sound.otherSounds[8] = NewClip("landing");
			sound.otherSounds[10] = NewClip("brick_smash");
			sound.otherSounds[11] = NewClip("car_crash");
			sound.npcSounds = new[] { NewClip("male_scream"), NewClip("female_scream") };
			Array states = Enum.GetValues(typeof(GameManager.SoundState));
			sound.stateSounds = new AudioClip[states.Length];
			foreach (GameManager.SoundState state in states)
				sound.stateSounds[(int)state] = NewClip(state.ToString().ToLowerInvariant());
			Keep(sound);
		}
		if (UnityEngine.Object.FindObjectOfType<SubMenuManager>() == null)
		{
			GameObject menus = Obj("SubMenuManager");
			Add<SubMenuManager>(menus).background = Add<Image>(Obj("Background", menus, active: false)).gameObject;
			Keep(menus.GetComponent<SubMenuManager>());
		}
		if (UnityEngine.Object.FindObjectOfType<GAManager>() == null)
			Keep(Add<GAManager>(Obj("GAManager")));
		if (UnityEngine.Object.FindObjectOfType<AdsManager>() == null)
			Keep(Add<AdsManager>(Obj("AdsManager")));
	}

	static void Keep(Component manager)
	{
		UnityEngine.Object.DontDestroyOnLoad(manager.gameObject);
	}

	// ---------------------------------------------------------------------------------------------
	// Menu: hero select, the cats' outfits and the star rating.

	static void BuildMenu()
	{
		GameObject cam = Obj("Main Camera", null, 0f, 1f, -10f, "MainCamera");
		Add<Camera>(cam);
		Add<InitializeMermaidData>(Obj("InitializeMermaidData"));

		// The heroes on show, in playerID order.
		GameObject heroes = Obj("MenuPlayers");
		Add<PlayerTextureHandler>(heroes);
		for (int i = 0; i < 3; i++)
			Add<MeshRenderer>(Obj(HeroNames[i], heroes, 0f, 0f, 0f));

		HeroSelect();
		Cats();
		StarRating();
		FluffyCat();
		NormalCat();
	}

	// The hero-select canvas: PlayerChoiceHandler, PlayerBuyController, BuyPopUpController, btn_Play.
	static void HeroSelect()
	{
		GameObject canvas = Obj("HeroSelectCanvas");
		Add<Canvas>(canvas);
		PlayerChoiceHandler choice = Add<PlayerChoiceHandler>(canvas);
		PlayerBuyController buy = Add<PlayerBuyController>(canvas);
		BuyPopUpController popup = Add<BuyPopUpController>(canvas);

		GameObject play = Btn("btn_Play", canvas, () => Application.LoadLevel("mountain_lion"));
		Set(choice, "btnPlay", play);
		var names = new GameObject[3];
		var buttons = new GameObject[3];
		var selected = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			int hero = i;
			names[i] = Txt("lbl_" + HeroNames[i], canvas, HeroNames[i]).gameObject;
			// Each button's first child is the lock shown on a locked hero.
			buttons[i] = Btn("btn_" + HeroNames[i], canvas, () => choice.onBtnClick(hero));
			Img("Lock", buttons[i]);
			selected[i] = Btn("btn_" + HeroNames[i] + "_Selected", canvas, () => choice.onBtnClick(hero));
			Img("Lock", selected[i]);
		}
		Set(choice, "playerName", names);
		string[] images = { "playerOneDefault", "playerOneSelect", "playerTwoDefault", "playerTwoSelect", "playerThreeDefault", "playerThreeSelect", "playerThreeSelectCoins", "playerTwoSelectVide" };
		foreach (string image in images)
			Set(choice, image, Img(image, canvas));

		buy.playerButtons = buttons;
		buy.selectedButtons = selected;
		GameObject panel = Obj("BuyPanel", canvas);
		buy.buyPanel = panel;
		buy.playerUnlockText = Txt("txt_Unlock", panel);
		buy.playerPrice = Txt("txt_Price", panel);
		buy.coinsSprite = Img("img_Coins", panel);
		buy.totalCoins = Txt("txt_TotalCoins", canvas);
		// The unlock buttons' purchases are not in these sources: no command unlocks a hero.
		popup.videoButton = Btn("btn_Video", panel);
		popup.coinsButton = Btn("btn_Coins", panel);
	}

	// MenuMermaids: three cats in catData order, and the toggles that dress them.
	static void Cats()
	{
		GameObject cats = Obj("MenuMermaids");
		for (int i = 0; i < 3; i++)
		{
			GameObject cat = Obj("Mermaid" + (i + 1), cats, i * 2f - 2f, 0f, 0f);
			CuteCatOutfitController outfit = Add<CuteCatOutfitController>(cat);
			outfit.hatContainer = Hats(cat).transform;
			outfit.glassesContainer = Glasses(cat).transform;
			GameObject hair = Obj("Hair", cat, 0f, 1f, 0f);
			MeshRenderer hairMesh = Add<MeshRenderer>(hair);
			HairTextureHandler textures = Add<HairTextureHandler>(hair);
			textures.material1 = NewMaterial("hair_plain");
			textures.material2 = NewMaterial("hair_1");
			textures.material3 = NewMaterial("hair_2");
			textures.material4 = NewMaterial("hair_3");
			textures.material5 = NewMaterial("hair_4");
			hairMesh.material = textures.material1;
			outfit.hairContainer = hair.transform;
		}

		GameObject back = Btn("btn_Back", null);
		SelectionMenuHandler handler = Add<SelectionMenuHandler>(back);
		handler.hatBuyLabel = Txt("lbl_HatBuy", back, "Buy").gameObject;
		handler.glassesBuyLabel = Txt("lbl_GlassesBuy", back, "Buy").gameObject;
		handler.hairBuyLabel = Txt("lbl_HairBuy", back, "Buy").gameObject;
		handler.hatBuyLabel.SetActive(false);
		handler.glassesBuyLabel.SetActive(false);
		handler.hairBuyLabel.SetActive(false);

		GameObject hats = Obj("HatsToggles");
		HatsToggleController hatsController = Add<HatsToggleController>(hats);
		handler.hatToggles = Toggles(hats, "tgl_Hat", Variables.totalHats, i => hatsController.onToggleClicked(i));
		GameObject glasses = Obj("GlassesToggles");
		GlassesToggleController glassesController = Add<GlassesToggleController>(glasses);
		handler.glassesToggles = Toggles(glasses, "tgl_Glasses", Variables.totalGlasses, i => glassesController.onToggleClicked(i));
		// Four hair textures besides the plain one (HairTextureHandler).
		GameObject hair2 = Obj("HairToggles");
		HairToggleController hairController = Add<HairToggleController>(hair2);
		handler.hairToggles = Toggles(hair2, "tgl_Hair", 4, i => hairController.onToggleClicked(i));
	}

	// tgl_<kind>0.. : a Toggle, and the Button whose tap calls onToggleClicked(i).
	static Toggle[] Toggles(GameObject row, string prefix, int count, Action<int> onClick)
	{
		var toggles = new Toggle[count];
		for (int i = 0; i < count; i++)
		{
			int item = i;
			GameObject toggle = Btn(prefix + i, row, () => onClick(item));
			toggles[i] = Add<Toggle>(toggle);
		}
		return toggles;
	}

	// Hats: Hat1..Hat5, each with its MeshRenderer (off until worn).
	static GameObject Hats(GameObject parent)
	{
		GameObject hats = Obj("Hats", parent, 0f, 1.5f, 0f);
		for (int i = 1; i <= 5; i++)
			Add<MeshRenderer>(Obj("Hat" + i, hats)).enabled = false;
		return hats;
	}

	// Glasses: Glasses1 has its MeshRenderer on itself, the others on their children (OutfitManager).
	static GameObject Glasses(GameObject parent)
	{
		GameObject glasses = Obj("Glasses", parent, 0f, 1.3f, 0.3f);
		Add<MeshRenderer>(Obj("Glasses1", glasses)).enabled = false;
		for (int i = 2; i <= 5; i++)
		{
			GameObject pair = Obj("Glasses" + i, glasses);
			Add<MeshRenderer>(Obj("LensL", pair)).enabled = false;
			Add<MeshRenderer>(Obj("LensR", pair)).enabled = false;
		}
		return glasses;
	}

	// The star rating: RateUsContoller buttons Star1..Star5 light FilledStars' Image1..ImageN.
	static void StarRating()
	{
		GameObject panel = Obj("RateUsPanel", tag: "RateUs");
		GameObject filled = Obj("FilledStars", panel);
		GameObject empty = Obj("EmptyStars", panel);
		for (int i = 1; i <= 5; i++)
		{
			Img("Image" + i, filled, active: false);
			Img("Image" + i, empty);
		}
		for (int i = 1; i <= 5; i++)
		{
			GameObject star = Obj("Star" + i, panel);
			Add<Image>(star);
			RateUsContoller rate = Add<RateUsContoller>(star);
			Add<Button>(star).onClick.AddListener(rate.BtnOnClick);
		}
	}

	// The rig FlufflyCatOutfitController finds by bone paths (hats, glasses, four shoes).
	static void FluffyCat()
	{
		GameObject cat = Obj("FluffyCat", null, 4f, 0f, 0f);
		GameObject spine1 = Chain(cat, "Bip01", "Bip01 Pelvis", "Bip01 Spine", "Bip01 Spine1");
		GameObject neck = Chain(spine1, "Bip01 Neck");
		GameObject head = Chain(neck, "Bip01 Head");
		Hats(head);
		Glasses(head);
		GameObject pelvis = cat.transform.Find("Bip01/Bip01 Pelvis").gameObject;
		Shoes(Chain(pelvis, "Bip01 L Thigh", "Bip01 L Calf", "Bip01 L HorseLink", "Bip01 L Foot"), "RL");
		Shoes(Chain(pelvis, "Bip01 R Thigh", "Bip01 R Calf", "Bip01 R HorseLink", "Bip01 R Foot"), "RR");
		Shoes(Chain(neck, "Bip01 L Clavicle", "Bip01 L UpperArm", "Bip01 L Forearm", "Bip01 L Hand"), "FL");
		Shoes(Chain(neck, "Bip01 R Clavicle", "Bip01 R UpperArm", "Bip01 R Forearm", "Bip01 R Hand"), "FR");
		Add<FlufflyCatOutfitController>(cat);
	}

	// The rig NormalCatOutfitController finds by bone paths (hats and glasses).
	static void NormalCat()
	{
		GameObject cat = Obj("NormalCat", null, 6f, 0f, 0f);
		GameObject head = Chain(cat, "Bip001", "Bip001 Pelvis", "Bip001 Spine", "Bip001 Spine1", "Bip001 Spine2", "Bip001 Neck", "Bip001 Neck1", "Bip001 Head");
		Hats(head);
		Glasses(head);
		Add<NormalCatOutfitController>(cat);
	}

	// A chain of bones, each the child of the one before; gives the last.
	static GameObject Chain(GameObject parent, params string[] bones)
	{
		foreach (string bone in bones)
		{
			Transform found = parent.transform.Find(bone);
			parent = found != null ? found.gameObject : Obj(bone, parent);
		}
		return parent;
	}

	// Shoes<side>: Canvas, Clone, Leather, Moza and Santa, each with its MeshRenderer.
	static void Shoes(GameObject foot, string side)
	{
		GameObject shoes = Obj("Shoes" + side, foot);
		foreach (string style in new[] { "Canvas", "Clone", "Leather", "Moza", "Santa" })
			Add<MeshRenderer>(Obj(style + side, shoes)).enabled = false;
	}
}
