// The game's scene, built in code the way Unity's inspector would have wired it: every object the
// scripts reference, with its components and fields. The example program and the tests load it.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Build creates every object and wires every reference the scripts read, then Load hands the
/// top-level objects to Host. Find and Find&lt;T&gt; look objects up by name among what Host holds.
/// </summary>
public class Scene
{
    /// <summary>
    /// Top-level objects collected during Build. Templates made with no parent (item tiles,
    /// SkinItem, Prize, ShopItem) are never added here.
    /// </summary>
    public readonly List<GameObject> roots = new List<GameObject>();

    /// <summary>
    /// One effect clip is made per SoundClipName name, in the order Enum.GetNames returns them, so
    /// sfxClips[i] is named after the i-th name.
    /// </summary>
    static readonly string[] SoundNames = System.Enum.GetNames(typeof(SoundManager.SoundClipName));

    /// <summary>
    /// Creates an object, parents it when a parent is given, and sets its own active flag; every
    /// other builder here goes through this one.
    /// </summary>
    static GameObject Make(string name, Transform parent = null, bool active = true)
    {
        GameObject go = new GameObject(name);
        if (parent != null)
            go.transform.parent = parent;
        go.SetActive(active);
        return go;
    }

    static T Make<T>(string name, Transform parent = null, bool active = true) where T : Component
    {
        return Make(name, parent, active).AddComponent<T>();
    }

    /// <summary>A tween that waits to be played, as the game's tweens are set up.</summary>
    static T Tween<T>(GameObject go) where T : UITweener
    {
        T tween = go.AddComponent<T>();
        // Disabled at creation so the tween stays idle until something enables it.
        tween.enabled = false;
        return tween;
    }

    static void Set(object target, string field, object value)
    {
        // Fields are set by name so one helper serves every type that declares them. A name with
        // no public instance field makes GetField return null, and Build then fails with a
        // NullReferenceException. A value of the wrong type makes SetValue throw.
        target.GetType().GetField(field, BindingFlags.Public | BindingFlags.Instance).SetValue(target, value);
    }

    static T[] Meshes<T>(Transform parent, string name, int count, bool firstActive = false) where T : Renderer
    {
        T[] meshes = new T[count];
        // Names are numbered from 1 only when count is above one: prefix "Hair" with count 5 gives
        // Hair1 to Hair5, while count 1 gives plain "Hair". With firstActive only index 0 is
        // active; all others start inactive.
        for (int i = 0; i < count; i++)
            meshes[i] = Make<T>(name + (count > 1 ? (i + 1).ToString() : ""), parent, firstActive && i == 0);
        return meshes;
    }

    static Material Material(string path)
    {
        // Resources.Load returns null when nothing exists at the path, leaving sharedMaterial
        // null, which Show prints as "-".
        return Resources.Load<Material>(path);
    }

    /// <summary>A character model (the closet's OutfitProperties or a photo-shoot model) with its
    /// meshes, wearing the default look of shirt 1, pants, hair 1 and shoes 1.</summary>
    static T Model<T>(string name, Transform parent, string prefix) where T : MonoBehaviour
    {
        // OutfitProperties and PhotoshootOutfitProperties are both filled through Set, so each
        // must declare every mesh field named below with a matching type.
        GameObject go = Make(name, parent);
        Transform t = go.transform;
        T model = go.AddComponent<T>();
        // Gowns, skirts, bags and hats start with every mesh inactive. Shirts, hair and shoes have
        // only their first mesh active, with its default material.
        Set(model, "gownMesh", Meshes<SkinnedMeshRenderer>(t, prefix + "Gown", 3));
        SkinnedMeshRenderer[] shirts = Meshes<SkinnedMeshRenderer>(t, prefix + "Shirt", 2, true);
        shirts[0].sharedMaterial = Material("Dresses/Shirts/Materials/shirt_01_01");
        Set(model, "shirtMesh", shirts);
        // Single meshes start active for the default look (pants, skin) and inactive otherwise
        // (swimsuit, gloves, goggles, crown, jewellery).
        Set(model, "swimsuitMesh", Make<SkinnedMeshRenderer>(prefix + "SwimSuit", t, false));
        Set(model, "skirtMesh", Meshes<SkinnedMeshRenderer>(t, prefix + "Skirt", 2));
        SkinnedMeshRenderer pants = Make<SkinnedMeshRenderer>(prefix + "Pants", t);
        pants.sharedMaterial = Material("Dresses/Pants/Materials/pants_02");
        Set(model, "pantsMesh", pants);
        SkinnedMeshRenderer[] hairs = Meshes<SkinnedMeshRenderer>(t, prefix + "Hair", 5, true);
        hairs[0].sharedMaterial = Material("Hairs/Materials/hairs_01_01");
        Set(model, "hairsMesh", hairs);
        SkinnedMeshRenderer[] shoes = Meshes<SkinnedMeshRenderer>(t, prefix + "Shoes", 3, true);
        shoes[0].sharedMaterial = Material("Shoes/Materials/shoe_01_01");
        Set(model, "shoesMesh", shoes);
        // Bags, hats, goggles and crown use MeshRenderer while the rest use SkinnedMeshRenderer.
        // These array and field types must match the model's fields or SetValue throws.
        Set(model, "bagMesh", Meshes<MeshRenderer>(t, prefix + "Bag", 3));
        SkinnedMeshRenderer skin = Make<SkinnedMeshRenderer>(prefix + "Skin", t);
        skin.sharedMaterial = Material("Skins/Materials/skin_01_01");
        Set(model, "skinMesh", skin);
        Set(model, "glovesMesh", Make<SkinnedMeshRenderer>(prefix + "Gloves", t, false));
        Set(model, "hatMesh", Meshes<MeshRenderer>(t, prefix + "Hat", 3));
        Set(model, "gogglesMesh", Make<MeshRenderer>(prefix + "Goggles", t, false));
        Set(model, "crownMesh", Make<MeshRenderer>(prefix + "Crown", t, false));
        Set(model, "jewelleryMesh", Make<SkinnedMeshRenderer>(prefix + "Jewellery", t, false));
        return model;
    }

    static AudioSource Source(string name, Transform parent)
    {
        return Make<AudioSource>(name, parent);
    }

    static AudioClip[] Clips(params string[] names)
    {
        AudioClip[] clips = new AudioClip[names.Length];
        for (int i = 0; i < names.Length; i++)
            clips[i] = AudioClip.Create(names[i], 44100, 1, 44100, false);
        return clips;
    }

    /// <summary>A closet tile prefab: the item data with its lock overlay, the icon and the
    /// category's Change script. Prefabs stay out of the scene; Populate* instantiates them.</summary>
    static GameObject ItemPrefab<TChange>(string name) where TChange : Component
    {
        GameObject prefab = Make(name);
        ItemsExtended item = prefab.AddComponent<ItemsExtended>();
        item.lockObject = Make("Lock", prefab.transform);
        prefab.AddComponent<UITexture>();
        prefab.AddComponent<TChange>();
        return prefab;
    }

    /// <summary>One closet category: a grid panel with its Populate* script, its slide-in tween
    /// and, where the list keeps one, a first child that is not a tile (the Remove button).</summary>
    static GameObject Panel<TPopulate>(string name, Transform parent, string prefabField, GameObject prefab, System.Type firstChild, bool active = false) where TPopulate : MonoBehaviour
    {
        // Panels start inactive unless asked; only GownsPanel is built active.
        GameObject panel = Make(name, parent, active);
        panel.AddComponent<UIGrid>();
        Tween<TweenPosition>(panel);
        if (firstChild != null)
            Make(firstChild.Name, panel.transform).AddComponent(firstChild);
        // The prefab goes into the Populate script field named by prefabField. These names differ
        // between categories (_pantPrefab, _shoePrefab, _swimsuitPrefab), so each string in Build
        // must match its script exactly.
        Set(panel.AddComponent<TPopulate>(), prefabField, prefab);
        return panel;
    }

    public static Scene Build()
    {
        // Layer 8, named Character, is registered before any object is made.
        Host.AddLayer("Character", 8);
        Scene scene = new Scene();

        // The game manager and what lives with it: daily bonus, player, sound, analytics.
        GameObject managerObject = Make("GameManager");
        managerObject.tag = "GameManager";
        scene.roots.Add(managerObject);
        Transform managerT = managerObject.transform;
        managerObject.AddComponent<DailyBonus>();
        // DailyBonus, GameManager, the player, SoundManager and analytics share one object. So
        // GetComponent on it reaches each of them.
        GameManager gameManager = managerObject.AddComponent<GameManager>();
        // Starting in SplashPanel matches the state given to the SplashPanel menu below.
        gameManager.initialState = GameManager.GameState.SplashPanel;
        gameManager.player = managerObject.AddComponent<NuttyPlayer>();
        SoundManager sound = managerObject.AddComponent<SoundManager>();
        gameManager.soundManager = sound;
        gameManager.googleanalytic = managerObject.AddComponent<GoogleAnalyticsV4>();
        sound.mainMenuBGMAudioSource = Source("BGM", managerT);
        sound.sfxAudioSource = Source("SFX", managerT);
        sound.starsPopAudioSource = Source("StarsPop", managerT);
        sound.sfxClips = Clips(SoundNames);
        sound.bgmClips = Clips("MainMenuMusic");
        sound.itemChangeClips = Clips("ItemChange1", "ItemChange2", "ItemChange3");
        sound.photoshootClips = Clips("Photoshoot1", "Photoshoot2");
        UIProgressBar progress = Make<UIProgressBar>("LevelProgressBar", managerT);
        Tween<TweenFill>(progress.gameObject);
        gameManager.levelProgressBar = progress;
        // Six days, DailyBonusDay1 to DailyBonusDay6, each with an inactive Tick child, stored at
        // index 0 to 5.
        gameManager.dailyBonus_Item = new DailyBonusItems[6];
        for (int i = 0; i < 6; i++)
        {
            DailyBonusItems day = Make<DailyBonusItems>("DailyBonusDay" + (i + 1), managerT);
            day.tickMark = Make("Tick", day.transform, false);
            gameManager.dailyBonus_Item[i] = day;
        }
        // Each volume slider's onChange list calls the matching SoundManager method. The sliders
        // hang under the manager object, not under a menu.
        Make<UIProgressBar>("MusicSlider", managerT).onChange.Add(new EventDelegate(sound.MainVolumeControl));
        Make<UIProgressBar>("SfxSlider", managerT).onChange.Add(new EventDelegate(sound.SFXVolumeControl));

        // The closet character, the cameras and the scene-wide helpers.
        GameObject characterRoot = Make("Character");
        characterRoot.tag = "Player";
        scene.roots.Add(characterRoot);
        // The empty prefix gives the closet model plain mesh names such as Gown1. The other models
        // get PhotoGown1, PlayerGown1 and RivalGown1.
        OutfitProperties closet = Model<OutfitProperties>("ClosetModel", characterRoot.transform, "");
        // The 2 x 4 x 2 box collider sits on the character root itself, next to RotateCharacter.
        BoxCollider body = characterRoot.AddComponent<BoxCollider>();
        body.size = new Vector3(2f, 4f, 2f);
        Camera closetCamera = Make<Camera>("ClosetCamera");
        closetCamera.tag = "MainCamera";
        // The closet camera sits 10 units in front of the character root, which stays at the
        // origin.
        closetCamera.transform.position = new Vector3(0f, 0f, -10f);
        scene.roots.Add(closetCamera.gameObject);
        RotateCharacter rotate = characterRoot.AddComponent<RotateCharacter>();
        rotate.cam = closetCamera;
        rotate.characterSwipeTween = new TweenAlpha[] { Tween<TweenAlpha>(Make("SwipeHintLeft", characterRoot.transform)), Tween<TweenAlpha>(Make("SwipeHintRight", characterRoot.transform)) };
        ZoomAndLookAt zoom = closetCamera.gameObject.AddComponent<ZoomAndLookAt>();
        zoom.zoomCamera = closetCamera;
        string[] targets = { "Face", "Hands", "Gown", "Shirt", "Pants", "Feet" };
        // Each zoom target is a child of the character root at its height and 6 units toward the
        // camera. Face is at (0, 1.6, -6) and Feet at (0, -1.6, -6). targets and heights must stay
        // the same length.
        float[] heights = { 1.6f, 0.2f, 0.4f, 0.8f, -0.6f, -1.6f };
        zoom.targets = new Transform[targets.Length];
        for (int i = 0; i < targets.Length; i++)
        {
            zoom.targets[i] = Make(targets[i], characterRoot.transform).transform;
            zoom.targets[i].localPosition = new Vector3(0f, heights[i], -6f);
        }

        GameObject helpers = Make("Helpers");
        scene.roots.Add(helpers);
        Transform helpersT = helpers.transform;
        GameObject outfit = Make("Outfit", helpersT);
        outfit.AddComponent<CreateOutfit>();
        outfit.AddComponent<CharacterOutfit>();
        Make<InAppPurchases>("InAppPurchases", helpersT);
        // The blocker object starts inactive and is held by SideBarBlockerEnable.
        Make<SideBarBlockerEnable>("SideBarBlocker", helpersT).sideBarBlockerObject = Make("Blocker", helpersT, false);
        ParticleSystem stars = Make<ParticleSystem>("StarParticles", helpersT);
        stars.gameObject.AddComponent<ParticleSystemRenderer>().sharedMaterial = Material("Particles/Star");
        stars.gameObject.AddComponent<EmitParticles>().starParticles = stars;
        // Render queue 3100 is set on the star particles object.
        stars.gameObject.AddComponent<SetRenderQueue>().renderQueue = 3100;
        ParticleSystem closetStars = Make<ParticleSystem>("InGameStarParticles", helpersT);
        closetStars.gameObject.AddComponent<ParticleSystemRenderer>();
        closetStars.gameObject.AddComponent<EmitParticlesInGame>().starParticles = closetStars;
        closetStars.gameObject.AddComponent<ParticleSortingLayer>();
        Camera uiCamera = Make<Camera>("UICamera", helpersT);
        uiCamera.transform.position = new Vector3(0f, 0f, -10f);
        Drag pointer = Make<Drag>("PointerParticle", helpersT);
        pointer.particle = pointer.gameObject.AddComponent<ParticleEmitter>();
        pointer.cameraUI = uiCamera;
        GameObject scrolling = Make("ScrollingBackground");
        scene.roots.Add(scrolling);
        for (int i = 0; i < 3; i++)
            Make("BackgroundPart" + (i + 1), scrolling.transform).transform.localPosition = new Vector3(0f, i * 10f, 5f);
        ScrollingScript2D scroller = scrolling.AddComponent<ScrollingScript2D>();
        scroller.isLooping = true;
        scroller.offset = new Vector2(0f, 10f);
        scroller.speed = new Vector2(0f, 2f);
        scroller.direction = new Vector2(0f, 1f);

        // The menus, each with its state, under the menu manager.
        GameObject ui = Make("UI");
        scene.roots.Add(ui);
        Transform uiT = ui.transform;
        MenuManager menuManager = Make<MenuManager>("MenuManager", uiT);
        // Menus are collected in creation order and handed to MenuManager only after the popup is
        // built. The HUD is made later and is not one of them.
        List<BaseMenu> menus = new List<BaseMenu>();

        SplashPanel splash = Make<SplashPanel>("SplashPanel", uiT);
        splash.state = GameManager.GameState.SplashPanel;
        menus.Add(splash);
        Make<PlayMenu>("PlayMenu", splash.transform);

        LevelSelectionPanel levels = Make<LevelSelectionPanel>("LevelSelectionPanel", uiT);
        levels.state = GameManager.GameState.LevelSelection;
        menus.Add(levels);
        levels.storeButtonTween = Tween<TweenPosition>(Make("StoreButton", levels.transform));
        levels.closetOutfit = closet;
        levels.levelsList = new GameObject[8];
        for (int i = 0; i < 8; i++)
        {
            GameObject level = Make("Level" + (i + 1), levels.transform);
            // The eight levels sit 150 units apart in x, so Level8 is at x = 1050. Each has a
            // texture from LevelBgs/Level1 to Level8 and a Lock child, and levelsList keeps them
            // at index 0 to 7.
            level.transform.localPosition = new Vector3(i * 150f, 0f, 0f);
            level.AddComponent<Level>();
            level.AddComponent<UITexture>().mainTexture = Resources.Load<Texture>("LevelBgs/Level" + (i + 1));
            Make("Lock", level.transform);
            levels.levelsList[i] = level;
        }

        CharacterSelectionPanel characters = Make<CharacterSelectionPanel>("CharacterSelectionPanel", uiT);
        characters.state = GameManager.GameState.CharacterSelection;
        menus.Add(characters);
        characters.characterOutfit = closet;
        characters.container = Tween<TweenPosition>(Make("CharacterContainer", characters.transform));
        characters.characterList = new GameObject[4];
        characters.textures = new UITexture[4];
        characters.charactersTweens = new TweenScale[4];
        // characterList, textures and charactersTweens are filled at the same index, so entry i of
        // each belongs to Character(i+1) under the tweened container.
        for (int i = 0; i < 4; i++)
        {
            GameObject character = Make("Character" + (i + 1), characters.container.transform);
            characters.textures[i] = character.AddComponent<UITexture>();
            characters.textures[i].mainTexture = Resources.Load<Texture>("Hud/Character" + (i + 1));
            characters.charactersTweens[i] = Tween<TweenScale>(character);
            Make("Lock", character.transform);
            characters.characterList[i] = character;
        }
        Make<MeshRenderer>("LandmarkBg", characters.transform).gameObject.AddComponent<SetLandmarkBg>();

        // The closet uses a plain BaseMenu carrying the Closet state.
        BaseMenu closetMenu = Make<BaseMenu>("ClosetPanel", uiT);
        closetMenu.state = GameManager.GameState.Closet;
        menus.Add(closetMenu);
        Transform closetT = closetMenu.transform;
        ChangeLayerRecursive layers = closetMenu.gameObject.AddComponent<ChangeLayerRecursive>();
        layers.character = characterRoot.transform;
        layers.wardrobe = closetT;
        ItemsPanelsHandler handler = Make<ItemsPanelsHandler>("ItemsPanelsHandler", closetT);
        handler.itemsScrollView = Make<UIScrollView>("ItemsScrollView", handler.transform);
        Transform panels = handler.itemsScrollView.transform;
        // Each category panel sits under the scroll view. The string names its Populate script's
        // prefab field, and the type names the optional non-tile first child.
        handler._gownsPanel = Panel<PopulateGowns>("GownsPanel", panels, "_gownsPrefab", ItemPrefab<ChangeGown>("GownItem"), typeof(RemoveGown), true);
        handler._shirtsPanel = Panel<PopulateShirts>("ShirtsPanel", panels, "_shirtsPrefab", ItemPrefab<ChangeShirt>("ShirtItem"), typeof(RemoveShirt));
        handler._skirtsPanel = Panel<PopulateSkirts>("SkirtsPanel", panels, "_skirtsPrefab", ItemPrefab<ChangeSkirt>("SkirtItem"), typeof(RemoveSkirt));
        handler._pantsPanel = Panel<PopulatePants>("PantsPanel", panels, "_pantPrefab", ItemPrefab<ChangePant>("PantItem"), typeof(RemovePant));
        handler._hairsPanel = Panel<PopulateHairs>("HairsPanel", panels, "_hairsPrefab", ItemPrefab<ChangeHair>("HairItem"), null);
        handler._shoesPanel = Panel<PopulateShoes>("ShoesPanel", panels, "_shoePrefab", ItemPrefab<ChangeShoe>("ShoeItem"), null);
        GameObject skinPrefab = Make("SkinItem");
        skinPrefab.AddComponent<UITexture>();
        skinPrefab.AddComponent<ChangeSkin>();
        // The skin tile is built by hand, without ItemsExtended or a Lock child, unlike the
        // ItemPrefab tiles.
        handler._skinsPanel = Panel<PopulateSkins>("SkinsPanel", panels, "_skinsPrefab", skinPrefab, null);
        handler._bagsPanel = Panel<PopulateBags>("BagsPanel", panels, "_bagsPrefab", ItemPrefab<ChangeBag>("BagItem"), typeof(RemoveBag));
        handler._hatsPanel = Panel<PopulateHats>("HatsPanel", panels, "_hatsPrefab", ItemPrefab<ChangeHat>("HatItem"), typeof(RemoveHat));
        handler._accessoriesPanel = Panel<PopulateAccessories>("AccessoriesPanel", panels, "_accessoriesPrefab", ItemPrefab<ChangeAccessory>("AccessoryItem"), typeof(RemoveAccessory));
        // The swimsuit panel's first child is a UILabel, not a remove button.
        handler._swimSuitsPanel = Panel<PopulateSwimSuit>("SwimSuitsPanel", panels, "_swimsuitPrefab", ItemPrefab<ChangeSwimSuit>("SwimSuitItem"), typeof(UILabel));
        // RemoveHair sits directly under the closet, since the hair panel gets no first child.
        Make<RemoveHair>("RemoveHair", closetT);
        UIProgressBar hue = Make<UIProgressBar>("HueSlider", closetT);
        // Hue slider changes call ChangeItemHueShift on the closet model, and its tween goes to
        // the panels handler.
        hue.onChange.Add(new EventDelegate(closet.ChangeItemHueShift));
        handler.hueBarTween = Tween<TweenPosition>(hue.gameObject);

        PhotoShootPanel photo = Make<PhotoShootPanel>("PhotoShootPanel", uiT);
        photo.state = GameManager.GameState.PhotoShoot;
        menus.Add(photo);
        photo.bgTexture = Make<UITexture>("PhotoBackground", photo.transform);
        photo.dummyCameraFlash = Tween<TweenAlpha>(Make("CameraFlash", photo.transform));
        photo.crossPromoPanel = Make("CrossPromo", photo.transform, false);
        // This one photo model is shared by the level selection panel here and by the HUD at the
        // end of Build.
        PhotoshootOutfitProperties photoModel = Model<PhotoshootOutfitProperties>("PhotoModel", photo.transform, "Photo");
        levels.photoShootOutfit = photoModel;

        VotingPanel voting = Make<VotingPanel>("VotingPanel", uiT);
        voting.state = GameManager.GameState.Voting;
        menus.Add(voting);
        voting.votingStarObjects = new UISprite[5];
        for (int i = 0; i < 5; i++)
            voting.votingStarObjects[i] = Make<UISprite>("Star" + (i + 1), voting.transform);
        voting.coinsButtonObjects = Make("CoinsButton", voting.transform);
        voting.po = Make<PrepareOutfit>("PrepareOutfit", voting.transform);
        voting.po.playerModel = Model<PhotoshootOutfitProperties>("PlayerModel", voting.transform, "Player");
        // PrepareOutfit holds two further full models, prefixed Player and Rival, so four models
        // in all carry separate mesh sets.
        voting.po.rivalModel = Model<PhotoshootOutfitProperties>("RivalModel", voting.transform, "Rival");
        voting.coins = Make<ParticleEmitter>("CoinsEmitter", voting.transform);
        // When the coins emitter's position tween finishes, it calls voting.finishCoinEffect.
        Tween<TweenPosition>(voting.coins.gameObject).onFinished.Add(new EventDelegate(voting.finishCoinEffect));
        Make<ParticleEmitter>("CoinsSparkle", voting.coins.transform);

        ShopPanel shop = Make<ShopPanel>("ShopPanel", uiT);
        shop.state = GameManager.GameState.shop;
        menus.Add(shop);
        string[] tabs = { "Dresses", "Hairs", "Tops", "Bottoms", "Shoes", "Accessories", "SkinTones" };
        // The four shop arrays run parallel to tabs: index i holds the window, grid, tab label and
        // tab background of tabs[i].
        shop.WindowsArray = new GameObject[tabs.Length];
        shop.GridsArray = new GameObject[tabs.Length];
        shop.ButtonsArray = new GameObject[tabs.Length];
        shop.ButtonsBgArray = new GameObject[tabs.Length];
        for (int i = 0; i < tabs.Length; i++)
        {
            shop.WindowsArray[i] = Make<UIScrollView>(tabs[i] + "Window", shop.transform).gameObject;
            shop.GridsArray[i] = Make<UITable>(tabs[i] + "Grid", shop.WindowsArray[i].transform).gameObject;
            shop.ButtonsArray[i] = Make<UILabel>(tabs[i] + "Tab", shop.transform).gameObject;
            shop.ButtonsBgArray[i] = Make(tabs[i] + "TabBackground", shop.transform);
        }
        GameObject shopItem = Make("ShopItem");
        shopItem.AddComponent<ShopItem>();
        // The shop item template carries a disabled UIDragScrollView and is never parented or
        // loaded.
        shopItem.AddComponent<UIDragScrollView>().enabled = false;
        shop.shopItemPrefab = shopItem;
        // Each ware is a name and a category, stored in shopItemsList under its name. Sofa1's
        // furniture category has no matching tab.
        string[][] wares = { new[] { "Dress1", "Dresses" }, new[] { "Hair1", "hair" }, new[] { "Top1", "Tops" }, new[] { "Skirt1", "bottom" },
            new[] { "Heels1", "Shoes" }, new[] { "Crown1", "accessory" }, new[] { "Skin1", "avatar" }, new[] { "Sofa1", "furniture" } };
        foreach (string[] ware in wares)
        {
            Item item = new Item();
            item.itemProperties.category = ware[1];
            shop.shopItemsList[ware[0]] = item;
        }

        // The dashboard: the world map with its events and the inbox.
        WorldEventMenu world = Make<WorldEventMenu>("WorldEventMenu", uiT);
        world.state = GameManager.GameState.DashBoard;
        menus.Add(world);
        Transform worldT = world.transform;
        MapHudInfo hud = Make<MapHudInfo>("MapHudInfo", worldT);
        hud.eventPanel = Make("EventPanel", hud.transform, false);
        hud.placeholderPanel = Make("PlaceholderPanel", hud.transform);
        hud.countryName = Make<UILabel>("CountryName", hud.eventPanel.transform);
        hud.landmarkName = Make<UILabel>("LandmarkName", hud.eventPanel.transform);
        hud.eventName = Make<UILabel>("EventName", hud.eventPanel.transform);
        hud.costLabel = Make<UILabel>("CostLabel", hud.eventPanel.transform);
        hud.earnLabel = Make<UILabel>("EarnLabel", hud.eventPanel.transform);
        hud.prizesGrid = Make<UIGrid>("PrizesGrid", hud.eventPanel.transform).gameObject;
        hud.prizeObjectPrefab = Make<UITexture>("Prize").gameObject;
        EventsManager events = Make<EventsManager>("EventsManager", worldT);
        // Each row holds event id, country, landmark, event name, ticket cost, earn label and
        // sprite name. m[4] is both parsed into requiredTickets and shown as CostLabel.
        string[][] markers = { new[] { "Event1", "France", "EiffelTower", "Paris Fashion Week", "2", "500", "marker_pink" },
            new[] { "Event2", "Italy", "Colosseum", "Rome Gala", "3", "800", "marker_blue" } };
        for (int i = 0; i < markers.Length; i++)
        {
            string[] m = markers[i];
            MarkerDetails marker = Make<MarkerDetails>("Marker" + (i + 1), worldT);
            marker.gameObject.AddComponent<UISprite>().spriteName = m[6];
            Events worldEvent = new Events();
            worldEvent.eventId = m[0];
            worldEvent.requirements.requiredTickets = int.Parse(m[4]);
            marker.EventObj = worldEvent;
            marker.CountryName = m[1];
            marker.LandmarkName = m[2];
            marker.EventName = m[3];
            marker.CostLabel = m[4];
            marker.EarnLabel = m[5];
            marker.PrizeList = new List<string> { "01_DU_dress_long_coolindigo" };
            // The three dictionaries share the event id as key, so "Event1" maps to its Events
            // object, "France" and "EiffelTower".
            events.eventsDictionary[m[0]] = worldEvent;
            events.countriesDictionary[m[0]] = m[1];
            events.landmarksDictionary[m[0]] = m[2];
        }
        Camera mapCamera = Make<Camera>("MapCamera", worldT);
        mapCamera.orthographicSize = 2f;
        // The map camera and map sit at x = 100, away from the closet camera at x = 0. The map
        // carries a 16 x 9 collider.
        mapCamera.transform.position = new Vector3(100f, 0f, -10f);
        OrthographicZoom mapZoom = mapCamera.gameObject.AddComponent<OrthographicZoom>();
        mapZoom.detailedMapTexture = Make<UITexture>("Map", worldT);
        mapZoom.detailedMapTexture.mainTexture = Resources.Load<Texture>("Maps/Paris");
        mapZoom.targetImage = mapZoom.detailedMapTexture.transform;
        mapZoom.targetImage.position = new Vector3(100f, 0f, 0f);
        mapZoom.detailedMapTexture.gameObject.AddComponent<BoxCollider>().size = new Vector3(16f, 9f, 0.1f);
        InboxPanel inbox = Make<InboxPanel>("InboxPanel", worldT);
        inbox.MessageWindowObject = Make<UIScrollView>("MessageWindow", inbox.transform).gameObject;
        inbox.MessageGridObject = Make<UIGrid>("MessageGrid", inbox.MessageWindowObject.transform).gameObject;
        inbox.MessageBackgroundObject = Make<UIWidget>("MessageBackground", inbox.transform).gameObject;
        // Three message items are made under the grid inside the message window.
        for (int i = 0; i < 3; i++)
            Make<MessageItem>("Message" + (i + 1), inbox.MessageGridObject.transform);

        // The popup with one content object per type; the coin store is the InGameInApp content.
        PopUpPanel popup = Make<PopUpPanel>("PopUpPanel", uiT);
        popup.state = GameManager.GameState.Popup;
        // The popup is the only menu marked isPopup. Its contents are all created active, as
        // children of the popup object.
        popup.isPopup = true;
        menus.Add(popup);
        popup.purchaseConfirmationContent = Make("PurchaseConfirmation", popup.transform);
        popup.characterPurchaseContent = Make("CharacterPurchase", popup.transform);
        popup.levelPurchaseContent = Make("LevelPurchase", popup.transform);
        popup.levelDetailsContent = Make("LevelDetails", popup.transform);
        popup.votingDetailsContent = Make("VotingDetails", popup.transform);
        popup.congratulationsContent = Make("Congratulations", popup.transform);
        popup.inGameInAppContent = Make("InGameInApp", popup.transform);
        popup.inGameInAppContent.AddComponent<StorePanel>();
        // The array is made from the list once, after the last menu is added.
        menuManager.menus = menus.ToArray();

        HudMenu hudMenu = Make<HudMenu>("HUD", uiT);
        Tween<TweenPosition>(hudMenu.gameObject);
        hudMenu.profilePicture = Make<UITexture>("ProfilePicture", hudMenu.transform);
        hudMenu.coinsLabel = Make<UILabel>("CoinsLabel", hudMenu.transform);
        // The next button starts inactive under the HUD.
        hudMenu.nextButton = Make("NextButton", hudMenu.transform, false);
        hudMenu.photoShootOutfit = photoModel;
        return scene;
    }

    public void Load()
    {
        // Host receives a copy of roots, so objects added to roots after this call are not part of
        // it.
        Host.Load(roots.ToArray());
    }

    /// <summary>The scene's object of that name, an active one first.</summary>
    public static GameObject Find(string name)
    {
        // Host.Objects is scanned in order. The first object with the name is kept until an active
        // one appears, so the result is the first active match, else the first inactive one, else
        // null.
        GameObject found = null;
        foreach (GameObject go in Host.Objects)
            if (go.name == name && (found == null || (!found.activeInHierarchy && go.activeInHierarchy)))
                found = go;
        return found;
    }

    public static T Find<T>(string name) where T : Component
    {
        GameObject go = Find(name);
        // Null when no object has the name or the object has no T.
        return go == null ? null : go.GetComponent<T>();
    }
}
