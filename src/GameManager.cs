using UnityEngine;
using System;
using System.Collections.Generic;


/// <summary>
/// Survives scene loads through DontDestroyOnLoad. Only the first object tagged GameManager is
/// kept, and later copies destroy themselves in Awake.
/// </summary>
public class GameManager : MonoBehaviour {
    public enum GameState {Default,Voting,DashBoard,Closet,LevelSelection,SplashPanel,shop, Popup, Store, CharacterSelection, PhotoShoot};

    public delegate void OnGameStateChange(GameState g);
    public event OnGameStateChange GameStateChanged;

    public string selectedItemName;
    public ShopItem selectedShopItem;
  
    public bool newItemOwned;
    public bool newEventUnlocked;
    public bool newCharacterUnlocked; 
    private static GameManager instance;

    public GameState initialState = GameState.DashBoard;

    // Stuff the game needs to keep track off.
    
    public NavigationManager navigationManager = new NavigationManager();
    public string currentCharacter = string.Empty;
    public bool isEventMood;

    private ItemsExtended selectedItem;
    public const int SCORE_BASE = 100;

    public int availableCoins = 999999999;

    public GoogleAnalyticsV4 googleanalytic;


    public void SetSelectedItem(ItemsExtended _item)
    {
        selectedItem = _item;
    }

    // Returns the player selection item 
    // like the bracelet clicked by player to put on his hand
    public ItemsExtended GetSelectedItem()
    {
        if (selectedItem == null)
            return null;
        else
            return selectedItem;
    }

    /// <summary>
    /// Looks up the scene object lazily on first access. The setter can replace it, and every later
    /// Instance call then goes to the new object.
    /// </summary>
    public static GameManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = GameObject.FindObjectOfType<GameManager>();
            }

            return instance;
        }

        set
        {
            instance = value;
        }
    }




    /// <summary>
    /// Act as Container of all the items in the closet with LOCK option.
    /// </summary>
    public Dictionary<string, StandardItem> lockedClosetItemsDictionary;

    /// <summary>
    /// Contains Gowns Item Data. For more detail look at DataProvider.cs.
    /// </summary>
    public Dictionary<string, StandardItem> gownsDictionary;

    /// <summary>
    /// Contains Shirts Item Data. For more detail look at DataProvider.cs.
    /// </summary>
    public Dictionary<string, StandardItem> shirtsDictionary;

    /// <summary>
    /// Contains SwimSuit Item Data. For more detail look at DataProvider.cs.
    /// </summary>
    public Dictionary<string, StandardItem> swimsuitsDictionary;

    /// <summary>
    /// Contains Pants Item Data. For more detail look at DataProvider.cs.
    /// </summary>
    public Dictionary<string, StandardItem> pantsDictionary;

    /// <summary>
    /// Contains Skirts Item Data. For more detail look at DataProvider.cs.
    /// </summary>
    public Dictionary<string, StandardItem> skirtsDictionary;

    /// <summary>
    /// Contains Bags Item Data. For more detail look at DataProvider.cs.
    /// </summary>
    public Dictionary<string, StandardItem> bagsDictionary;

    /// <summary>
    /// Contains Hats Item Data. For more detail look at DataProvider.cs.
    /// </summary>
    public Dictionary<string, StandardItem> hatsDictionary;

    /// <summary>
    /// Contains Accessories Item Data. For more detail look at DataProvider.cs.
    /// </summary>
    public Dictionary<string, StandardItem> accessoriesDictionary;

    /// <summary>
    /// Contains Hairs Item Data. For more detail look at DataProvider.cs.
    /// </summary>
    public Dictionary<string, StandardItem> hairsDictionary;

    /// <summary>
    /// Contains Shoes Item Data. For more detail look at DataProvider.cs.
    /// </summary>
    public Dictionary<string, StandardItem> shoesDictionary;

    /// <summary>
    /// Contains Event Data. For more detail look at DataProvider.cs.
    /// </summary>
    public Dictionary<string, StandardItem> eventsDictionary;

    /// <summary>
    /// Contains Characters Data. For more detail look at DataProvider.cs.
    /// </summary>
    public Dictionary<string, StandardItem> charactersDictionary;

    private StandardItem[] dailyBonusItemsList;

   public Level currentLevel;

  public DailyBonusItems[] dailyBonus_Item;

  public bool DAILY_BONUS_ITEM_UNLOCK_FLAG;

  private bool dailyBonusFlag = false;

  public UIProgressBar levelProgressBar;
  // Value Which shows for each question correctly answered in Vote Sceene.
  public float CURRENT_LEVEL_SCORE = 0;

  public GameState currentState;

  // Flag to let us know if the game is paused or not.
  public bool isPaused = false;

  // Access to the Player.
  public NuttyPlayer player;

  // Own SoundMan Component, holding references to all the AudioSources in the world.
  public SoundManager soundManager;

  public int gamePlayCount = 1;


    /// <summary>
    /// Handler subscribed to the GameStateChanged event.
    /// </summary>
    /// <param name="g">New state of the game.</param>
    void HandleGameStateChanged(GameState g)
    {
        currentState = g;
    }

    /// <summary>
    /// Raises the GameStateChanged event with a specific GameState
    /// </summary>
    /// <param name="g">State of the game, like Dashboard, closet etc. Look at GameState in GameManager.cs.</param>
    public void ChangeGameStateTo(GameState g)
    {
        // Must not run before Awake has subscribed a handler. A C# event with no subscribers is
        // null, so invoking it would throw.
        GameStateChanged(g);
    }


    /// <summary>
    /// Use this when user pause the Application
    /// Currently used when user pauses the Application from HUD Menu.
    /// </summary>
    public void PauseGame(){
        isPaused = true;
        // Setting timeScale to 0 stops scaled time and physics, but Update still runs every frame.
        Time.timeScale = 0f;
    }

  /// <summary>
  /// Use this when user UnPause the Application
  /// Currently used when user UnPauses the Application from Tablet screen "Un Pause" button.
  /// </summary>
  public void UnPauseGame() {
        isPaused = false;
        Time.timeScale = 1f;
    }



    /// <summary>
    /// Tweens the bar from its current value to CURRENT_LEVEL_SCORE. For example, a bar at 0.4 with
    /// a score of 0.7 animates from 0.4 to 0.7.
    /// </summary>
    public void UpdateLevelProgressBar()
  {
    TweenFill progressBarTweener = levelProgressBar.gameObject.GetComponent<TweenFill>();
    progressBarTweener.from = levelProgressBar.value;
    progressBarTweener.to = CURRENT_LEVEL_SCORE;
    // The tween is disabled, reset and zeroed before PlayForward, so a call during a running tween
    // restarts it from the new from value.
    progressBarTweener.enabled = false;
    progressBarTweener.ResetToBeginning();
    progressBarTweener.tweenFactor = 0f;
    progressBarTweener.PlayForward();
  }


  /// <summary>
  /// Slot i of dailyBonus_Item mirrors dailyBonusItems[i], so dailyBonus_Item needs at least as
  /// many entries (six from Awake). An empty array returns early and also skips the delayed
  /// activation.
  /// </summary>
  public void UnlockDailyBonusItemsDays(StandardItem[] dailyBonusItems)
  {
    if(dailyBonusItems.Length == 0)
    {
      return;
    }
    for(int i = 0; i < dailyBonusItems.Length; i++){
      if(dailyBonusItems[i].isLocked == false)
      {
        dailyBonus_Item[i].isItemAwarded = true;
        dailyBonus_Item[i].UpdateTickMarks();
      }

      else
      {
        dailyBonus_Item[i].isItemAwarded = false;
        dailyBonus_Item[i].UpdateTickMarks();
      }
    }
    if(dailyBonusFlag == true)
    {
      // Invoke finds the method by name after 1 second, so renaming DailyBonusActivate breaks this
      // call without a compile error.
      Invoke("DailyBonusActivate",1f);
    }
  }


    /// <summary>
    /// This function will execute when the game starts. Act as contructor.
    /// </summary>
    void Awake()
    {
        

    // The count includes this object. A second GameManager, for example one arriving on a scene
    // reload, destroys itself and returns before it subscribes or loads any data.
    if (GameObject.FindGameObjectsWithTag("GameManager").Length > 1)
        {
            Destroy(gameObject);
            return;
        }
        else
        {
            DontDestroyOnLoad(gameObject);
        }

        // Subscribing HandleGameStateChanged to GameStateChanged event.
        Instance.GameStateChanged += new OnGameStateChange(this.HandleGameStateChanged);

        // Initializing Items dictionaries.
        lockedClosetItemsDictionary = DataProvider.getLockedClosetItemsData();
        // Every dictionary must be loaded here before the daily bonus code below indexes them by
        // key.
        gownsDictionary = DataProvider.getGownsData();
        shirtsDictionary = DataProvider.getShirtsData();
        swimsuitsDictionary = DataProvider.getSwimSuitsData();
        pantsDictionary = DataProvider.getPantsData();
        skirtsDictionary = DataProvider.getSkirtsData();
        hatsDictionary = DataProvider.getHatsData();
        bagsDictionary = DataProvider.getBagsData();
        shoesDictionary = DataProvider.getShoesData();
        accessoriesDictionary = DataProvider.getAccessoriesData();
        hairsDictionary = DataProvider.getHairData();
        eventsDictionary = DataProvider.getEventsData();
        charactersDictionary = DataProvider.getCharactersData();

        // Daily bonus items, one per day.
        dailyBonusItemsList = new StandardItem[6];
        // Each slot gets a fresh StandardItem so makeClone has an object to fill through ref.
        for (int i = 0; i < dailyBonusItemsList.Length; i++)
        {
            dailyBonusItemsList[i] = new StandardItem();
        }

        // Each key must exist in its dictionary, or a KeyNotFoundException aborts the rest of
        // Awake. Indices 0 to 5 must stay paired the same way in the clone, copy-back and
        // tick-mark steps.
        skirtsDictionary["03_DU_skirt_short_peachpearl"].makeClone(ref dailyBonusItemsList[0]);
        accessoriesDictionary["03_DU_acc_crown_bluestone"].makeClone(ref dailyBonusItemsList[1]);
        accessoriesDictionary["10_DU_acc_glassess_shutterred"].makeClone(ref dailyBonusItemsList[2]);
        gownsDictionary["06_DU_dress_short_blackdots"].makeClone(ref dailyBonusItemsList[3]);
        shoesDictionary["02_DU_heels_hotpink"].makeClone(ref dailyBonusItemsList[4]);
        shirtsDictionary["04_DU_shirt_dress_blacknwhite"].makeClone(ref dailyBonusItemsList[5]);

        // Bonus readiness is read after initialization and before UnlockDailyBonusItems runs on
        // the list.
        DailyBonus.Instance.initializeDailyLoginBonus();
        dailyBonusFlag = DailyBonus.Instance.IsBonusReady();
        DailyBonus.Instance.UnlockDailyBonusItems(dailyBonusItemsList);

        // Copy the unlock state back to the closet items.
        skirtsDictionary["03_DU_skirt_short_peachpearl"].isLocked = dailyBonusItemsList[0].isLocked;
        accessoriesDictionary["03_DU_acc_crown_bluestone"].isLocked = dailyBonusItemsList[1].isLocked;
        accessoriesDictionary["10_DU_acc_glassess_shutterred"].isLocked = dailyBonusItemsList[2].isLocked;
        gownsDictionary["06_DU_dress_short_blackdots"].isLocked = dailyBonusItemsList[3].isLocked;
        shoesDictionary["02_DU_heels_hotpink"].isLocked = dailyBonusItemsList[4].isLocked;
        shirtsDictionary["04_DU_shirt_dress_blacknwhite"].isLocked = dailyBonusItemsList[5].isLocked;

        // Runs after the copy-back so the tick marks show the final lock state. It also schedules
        // DailyBonusActivate when the bonus was ready.
        UnlockDailyBonusItemsDays(dailyBonusItemsList);
        gamePlayCount = 1;
    }

  public void DailyBonusActivate()
  {
    // Writes through Instance, so the flag lands on whatever object Instance resolves to, not
    // necessarily this one.
    Instance.DAILY_BONUS_ITEM_UNLOCK_FLAG = true;
  }


  
    void CheckEventLocks()
    {
        // Replaces the whole dictionary object, so any reference kept to the old dictionary stops
        // seeing later changes.
        eventsDictionary = DataProvider.getEventsData();
    }

    void Start () {

        googleanalytic.StartSession();

    }

    void Update () {

    }



  public void OnDestroy()
  {
    if (GameObject.FindGameObjectsWithTag("GameManager").Length < 1)
    {
    }
  }

  /// <summary>
  /// Coins are taken before MakePurchase runs and are not given back when it returns false. The
  /// same holds in the two methods below.
  /// </summary>
  public bool PurchaseAnItem(ItemsExtended item)
    {
        if (HudMenu.Instance.deductCoins(item.coin_price))
        {
            bool isSucceed = MakePurchase(item.imageName, item.id);
            return isSucceed;
        }
        return false;
    }

    public bool PurchaseCharacter(StandardItem item)
    {
        if (HudMenu.Instance.deductCoins(item.coin_price))
        {
            bool isSucceed = MakePurchase(item.imageName, item.id);
            return isSucceed;
        }
        return false;
    }

    public bool PurchaseAnEvent(StandardItem item)
    {
        if (HudMenu.Instance.deductCoins(item.coin_price))
        {
            bool isSucceed = MakePurchase(item.imageName, item.id);
            return isSucceed;
        }
        return false;
    }

    /// <summary>
    /// itemId receives the item's imageName and picks the category by substring. itemIndex is the
    /// dictionary key. The first matching branch wins, so the order of checks decides names that
    /// contain more than one tag. Matching is case-sensitive.
    /// </summary>
    public bool MakePurchase(string itemId, string itemIndex)
    {
        if (itemId.Contains("gown_"))
        {
            // Throws KeyNotFoundException if itemIndex is not a key of the dictionary chosen by
            // the name.
            gownsDictionary[itemIndex].isLocked = false;
            gownsDictionary[itemIndex].SaveData();

            CreateOutfit.Instance.setDressId(itemId);
            // A gown clears the bottom slot, since it takes the place of a skirt or pants.
            CreateOutfit.Instance.setBottomId(string.Empty);
            // These calls dress the character with GetSelectedItem(), not with itemIndex, so
            // SetSelectedItem must already point at the purchased item.
            CharacterOutfit.Instance.TryGownTemporary(GameManager.Instance.GetSelectedItem(), false);
            CharacterOutfit.Instance.ChangeGown(GameManager.Instance.GetSelectedItem());

           
            newItemOwned = true;

            return true;

        }
        else if (itemId.Contains("shirt_"))
        {
            shirtsDictionary[itemIndex].isLocked = false;
            shirtsDictionary[itemIndex].SaveData();

            CreateOutfit.Instance.setDressId(itemId);
            CharacterOutfit.Instance.TryShirtTemporary(GameManager.Instance.GetSelectedItem(), false);
            CharacterOutfit.Instance.ChangeShirt(GameManager.Instance.GetSelectedItem());

            newItemOwned = true;
            return true;
        }
        else if (itemId.Contains("swimsuit_"))
        {
            swimsuitsDictionary[itemIndex].isLocked = false;
            swimsuitsDictionary[itemIndex].SaveData();

            CreateOutfit.Instance.setDressId(itemId);
            CharacterOutfit.Instance.TrySwimSuitTemporary(GameManager.Instance.GetSelectedItem(), false);
            CharacterOutfit.Instance.ChangeSwimSuit(GameManager.Instance.GetSelectedItem());

            newItemOwned = true;

            return true;
        }
        else if (itemId.Contains("skirt_"))
        {
            skirtsDictionary[itemIndex].isLocked = false;
            skirtsDictionary[itemIndex].SaveData();

            CreateOutfit.Instance.setBottomId(itemId);
            // A skirt clears only a gown dress id. A shirt or swimsuit dress id stays.
            if (CreateOutfit.Instance._outfit.dressId.Contains("gown_"))
            {
            CreateOutfit.Instance.setDressId(string.Empty);
            }
            CharacterOutfit.Instance.TrySkirtTemporary(GameManager.Instance.GetSelectedItem(), false);
            CharacterOutfit.Instance.ChangeSkirt(GameManager.Instance.GetSelectedItem());

            newItemOwned = true;
        
            return true;
        }
        else if (itemId.Contains("pants_"))
        {
            pantsDictionary[itemIndex].isLocked = false;
            pantsDictionary[itemIndex].SaveData();

            CreateOutfit.Instance.setBottomId(itemId);
            CharacterOutfit.Instance.TryPantsTemporary(GameManager.Instance.GetSelectedItem(), false);
            CharacterOutfit.Instance.ChangePants(GameManager.Instance.GetSelectedItem());

            newItemOwned = true;
            return true;
        }
        else if (itemId.Contains("shoe_"))
        {
            shoesDictionary[itemIndex].isLocked = false;
            shoesDictionary[itemIndex].SaveData();

            CreateOutfit.Instance.setShoesId(itemId);
            CharacterOutfit.Instance.TryShoesTemporary(GameManager.Instance.GetSelectedItem(), false);
            CharacterOutfit.Instance.ChangeShoes(GameManager.Instance.GetSelectedItem());

            newItemOwned = true;
            return true;
        }
        else if (itemId.Contains("hairs_"))
        {
            hairsDictionary[itemIndex].isLocked = false;
            hairsDictionary[itemIndex].SaveData();

            CreateOutfit.Instance.setHairsId(itemId);
            CharacterOutfit.Instance.TryHairsTemporary(GameManager.Instance.GetSelectedItem(), false);
            CharacterOutfit.Instance.ChangeHairs(GameManager.Instance.GetSelectedItem());


            newItemOwned = true;
            return true;
        }
        else if (itemId.Contains("hat_"))
        {
            hatsDictionary[itemIndex].isLocked = false;
            hatsDictionary[itemIndex].SaveData();

            CreateOutfit.Instance.setHatId(itemId);
            CharacterOutfit.Instance.TryHatTemporary(GameManager.Instance.GetSelectedItem(), false);
            CharacterOutfit.Instance.ChangeHat(GameManager.Instance.GetSelectedItem());

            newItemOwned = true;
            return true;
        }
        else if (itemId.Contains("goggles_"))
        {
            // Goggles, crown, gloves and jewellery all unlock in accessoriesDictionary and share
            // setAccessoryId. Only the try method differs between them.
            accessoriesDictionary[itemIndex].isLocked = false;
            accessoriesDictionary[itemIndex].SaveData();

            CreateOutfit.Instance.setAccessoryId(itemId);
            CharacterOutfit.Instance.TryGogglesTemporary(GameManager.Instance.GetSelectedItem(), false);
            CharacterOutfit.Instance.ChangeAccessory(GameManager.Instance.GetSelectedItem());

            newItemOwned = true;
            return true;
        }
        else if (itemId.Contains("crown_"))
        {
            accessoriesDictionary[itemIndex].isLocked = false;
            accessoriesDictionary[itemIndex].SaveData();

            CreateOutfit.Instance.setAccessoryId(itemId);
            CharacterOutfit.Instance.TryCrownTemporary(GameManager.Instance.GetSelectedItem(), false);
            CharacterOutfit.Instance.ChangeAccessory(GameManager.Instance.GetSelectedItem());

            newItemOwned = true;
            return true;
        }
        else if (itemId.Contains("gloves_"))
        {
            accessoriesDictionary[itemIndex].isLocked = false;
            accessoriesDictionary[itemIndex].SaveData();

            CreateOutfit.Instance.setAccessoryId(itemId);
            CharacterOutfit.Instance.TryGlovesTemporary(GameManager.Instance.GetSelectedItem(), false);
            CharacterOutfit.Instance.ChangeAccessory(GameManager.Instance.GetSelectedItem());

            newItemOwned = true;
            return true;
        }
        else if (itemId.Contains("jewellery_"))
        {
            accessoriesDictionary[itemIndex].isLocked = false;
            accessoriesDictionary[itemIndex].SaveData();

            CreateOutfit.Instance.setAccessoryId(itemId);
            CharacterOutfit.Instance.TryJewelleryTemporary(GameManager.Instance.GetSelectedItem(), false);
            CharacterOutfit.Instance.ChangeAccessory(GameManager.Instance.GetSelectedItem());

            newItemOwned = true;
            return true;
        }
        else if (itemId.Contains("skin_"))
        {
        }
        else if (itemId.Contains("bag_"))
        {
            bagsDictionary[itemIndex].isLocked = false;
            bagsDictionary[itemIndex].SaveData();

            CreateOutfit.Instance.setBagId(itemId);
            CharacterOutfit.Instance.TryBagTemporary(GameManager.Instance.GetSelectedItem(), false);
            CharacterOutfit.Instance.ChangeBag(GameManager.Instance.GetSelectedItem());

            newItemOwned = true;
            return true;
        }
        else if (itemId.Contains("Level"))
        {
            // Level and Character purchases leave the outfit alone and raise their own flags
            // instead of newItemOwned.
            eventsDictionary[itemIndex].isLocked = false;
            eventsDictionary[itemIndex].SaveData();

            newEventUnlocked = true;
            return true;
        }
        else if (itemId.Contains("Character"))
        {
            charactersDictionary[itemIndex].isLocked = false;
            charactersDictionary[itemIndex].SaveData();
            newCharacterUnlocked = true;
            return true;
           
        }
        // Reached when no tag matches, and by the skin_ branch, which does nothing.
        return false;
        }

    }
