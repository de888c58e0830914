/*
 * Drives a tabbed shop UI with seven category tabs. Each tab has a window, a grid, a button label
 * and a button background at the same index in four arrays. Awake opens the dresses tab. Each
 * button handler returns if its tab is already open; otherwise it hides every window, clears every
 * button highlight and then shows its own tab. populateShopItems builds one prefab instance per
 * entry in shopItemsList, files it under the grid for its category and then asks every grid to
 * reposition. The static Instance refers to whichever panel was enabled most recently.
 */
using UnityEngine;
using System.Collections.Generic;
using Parse;

public class ShopPanel : BaseMenu {
    /// <summary>
    /// These are indexes into WindowsArray, GridsArray, ButtonsArray and ButtonsBgArray. All four
    /// arrays must follow this order, and every index used here must exist in each of them.
    /// </summary>
    private const int DRESSES_INDEX = 0;
    private const int HAIRS_INDEX = 1;
    private const int TOPS_INDEX = 2;
    private const int BOTTOMS_INDEX = 3;
    private const int SHOES_INDEX = 4;
    private const int ACCESSOIRES_INDEX = 5;
    private const int SKINTOON_INDEX = 6;

    public GameObject backgroundObject;

    public GameObject[] WindowsArray;
    public GameObject[] GridsArray;
    public GameObject[] ButtonsArray;
    public GameObject[] ButtonsBgArray;
    
    public GameObject shopItemPrefab;

    /// <summary>
    /// Index of the open tab. It starts at -1, meaning none, so the first DressesButtonClicked from
    /// Awake is not stopped by its already-open check.
    /// </summary>
    private int currentIndex = -1;
    public Dictionary<string, Item> shopItemsList = new Dictionary<string, Item>();


    private static ShopPanel instance;
    public static ShopPanel Instance {
        get { return instance; }
        set { instance = value; }
    }


    /// <summary>
    /// Instance is set here rather than in Awake, so it always points to the panel enabled most
    /// recently.
    /// </summary>
    void OnEnable () {
        instance = this;
    }

	/// <summary>
	/// Opens the dresses tab on creation. Because showWindow also asks SoundManager for the tap
	/// sound, that request happens here too.
	/// </summary>
	void Awake () {
        DressesButtonClicked();

	}



    void Start()
    {
    }

	// Update is called once per frame
	void Update () {
	
	}

    private void hideAllWindows()
    {
        for (int i = 0; i < WindowsArray.Length; i++)
        {
            WindowsArray[i].SetActive(false);
        }
    }
    /// <summary>
    /// ButtonsBgArray must be at least as long as ButtonsArray, since both arrays are indexed by
    /// the same counter.
    /// </summary>
    private void resetAllButtons()
    {
        for (int i = 0; i < ButtonsArray.Length; i++)
        {
            ButtonsArray[i].GetComponent<UILabel>().applyGradient = false;
            ButtonsBgArray[i].SetActive(false);
        }
    }
    /// <summary>
    /// Only turns on the chosen tab. Callers hide the other tabs first through hideAllWindows and
    /// resetAllButtons.
    /// </summary>
    private void showWindow(int index)
    {
        currentIndex = index;
        WindowsArray[index].SetActive(true);
        ButtonsArray[index].GetComponent<UILabel>().applyGradient = true;
        ButtonsBgArray[index].SetActive(true);
        SoundManager.Instance.PlaySFXClip(SoundManager.SoundClipName.Tap, false);
    }


    public void populateShopItems()
    {
        // Keys are copied into an array so that each item can be looked up by key while the loop
        // runs by index.
        string[] itemKeys = new string[shopItemsList.Count];
        shopItemsList.Keys.CopyTo(itemKeys, 0);
        string itemKey = string.Empty;

        for (int i = 0; i < shopItemsList.Count; i++)
        {
            itemKey = itemKeys[i];

            if (shopItemPrefab != null)
            {
                GameObject shopItemObj = (GameObject)Instantiate(shopItemPrefab);

                if (shopItemObj != null)
                {
                    GameObject targetWindow;
                    GameObject targetGrid;

                    // The category is matched after ToLower, and both singular and plural names
                    // are accepted, so "Shoe" and "SHOES" both go to the shoes tab. An item with
                    // an unknown category has its instance destroyed and is skipped.
                    switch (shopItemsList[itemKey].itemProperties.category.ToLower())
                    {
                        case "dresses":
                        case "dress":
                            targetWindow = WindowsArray[DRESSES_INDEX];
                            targetGrid = GridsArray[DRESSES_INDEX];
                            break;

                        case "bottoms":
                        case "bottom":
                            targetWindow = WindowsArray[BOTTOMS_INDEX];
                            targetGrid = GridsArray[BOTTOMS_INDEX];
                            break;
                        case "hairs":
                        case "hair":

                            targetWindow = WindowsArray[HAIRS_INDEX];
                            targetGrid = GridsArray[HAIRS_INDEX];
                            break;
                        case "tops":
                        case "top":
                            targetWindow = WindowsArray[TOPS_INDEX];
                            targetGrid = GridsArray[TOPS_INDEX];
                            break;
                        case "shoes":
                        case "shoe":
                            targetWindow = WindowsArray[SHOES_INDEX];
                            targetGrid = GridsArray[SHOES_INDEX];
                            break;
                        case "accessories":
                        case "accessory":
                            targetWindow = WindowsArray[ACCESSOIRES_INDEX];
                            targetGrid = GridsArray[ACCESSOIRES_INDEX];
                            break;
                        case "skintones":
                        case "skintone":
                        case "avatar":
                        case "avatars":
                            targetWindow = WindowsArray[SKINTOON_INDEX];
                            targetGrid = GridsArray[SKINTOON_INDEX];
                            break;

                        default:
                            Destroy(shopItemObj);
                            continue;

                    }


                    // If a category's window or grid is left unassigned, items of that category
                    // are skipped and their object destroyed.
                    if (targetWindow == null || targetGrid == null)
                    {
                        Destroy(shopItemObj);
                        continue;
                    }
                    
                    Debug.Log("Item Found" + shopItemsList[itemKey].itemProperties.category.ToLower());
                    // Hands the window's UIScrollView to the item's UIDragScrollView, so that
                    // dragging an item drives its category's scroll view.
                    shopItemObj.GetComponent<UIDragScrollView>().scrollView = targetWindow.GetComponent<UIScrollView>();
                    shopItemObj.transform.parent = targetGrid.transform;
                    // Scale is reset to one after reparenting, because assigning transform.parent
                    // keeps the world scale and can change the local scale.
                    shopItemObj.transform.localScale = Vector3.one;
                    ShopItem shopItem = shopItemObj.GetComponent<ShopItem>();
                    shopItem.initShopItem(shopItemsList[itemKey]);
                    shopItemObj.GetComponent<UIDragScrollView>().enabled = true;


                }
            }
        }

        // Every grid is flagged for repositioning once, after all items are added, rather than
        // once per item.
        for (int i = 0; i < GridsArray.Length; i++)
        {
            GameObject targetGrid = GridsArray[i];
            targetGrid.GetComponent<UITable>().repositionNow = true;
        }
    }

    public void DressesButtonClicked()
    {
        if(currentIndex == DRESSES_INDEX){
            return;
        }
        hideAllWindows();
        resetAllButtons();
        showWindow(DRESSES_INDEX);
    }

    public void BottomsButtonClicked()
    {
        if (currentIndex == BOTTOMS_INDEX)
        {
            return;
        }
        hideAllWindows();
        resetAllButtons();
        showWindow(BOTTOMS_INDEX);

    }

    public void HairsButtonClicked()
    {
        if (currentIndex == HAIRS_INDEX)
        {
            return;
        }

        hideAllWindows();
        resetAllButtons();
        showWindow(HAIRS_INDEX);
    }

    public void TopsButtonClicked()
    {
        if (currentIndex == TOPS_INDEX)
        {
            return;
        }

        hideAllWindows();
        resetAllButtons();
        showWindow(TOPS_INDEX);
    }

    public void ShoesButtonClicked()
    {
        if (currentIndex == SHOES_INDEX)
        {
            return;
        }

        hideAllWindows();
        resetAllButtons();
        showWindow(SHOES_INDEX);
    }

    public void AccessoriesButtonClicked()
    {
        if (currentIndex == ACCESSOIRES_INDEX)
        {
            return;
        }
        hideAllWindows();
        resetAllButtons();
        showWindow(ACCESSOIRES_INDEX);

    }

    public void SkingToonsButtonClicked()
    {
        if (currentIndex == SKINTOON_INDEX)
        {
            return;
        }
        hideAllWindows();
        resetAllButtons();
        showWindow(SKINTOON_INDEX);

    }

}
