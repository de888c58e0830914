/*
 * Checks the coin store opened from level selection, with purchases either approved or declined
 * through the ApprovePurchases flag. It also covers restore and an unrecognised product. Then it
 * checks that the shop panel's tabs show one window at a time, and that populating the shop puts
 * each item into its category's grid, tied to that tab's scroll view.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;
using State = GameManager.GameState;

/// <summary>Jobs 11 and 12: the coin store and the shop panel.</summary>
public class StoreTests : SceneTest
{
    /// <summary>
    /// This loads with the default 100 coins. The store panel is the object named InGameInApp.
    /// </summary>
    static StorePanel OpenCoinStore()
    {
        Load();
        ToLevels();
        Scene.Find<LevelSelectionPanel>("LevelSelectionPanel").OnStoreButtonClicked();
        Run();
        return Scene.Find<StorePanel>("InGameInApp");
    }

    [Fact]
    public void ApprovedBundlesAddTheirCoinsAndRestoreKeepsThem()
    {
        StorePanel store = OpenCoinStore();
        Assert.True(Shows("InGameInApp"));
        // Setting ApprovePurchases lets each buy call go through to ProcessPurchase and add coins.
        StandInStore.ApprovePurchases = true;

        // The bundles add 10000, 35000 and 85000 in turn, so 100 becomes 10100, then 45100, then
        // 130100, and the total is saved.
        store.BuyCoins1BtnCallBack();
        Assert.Equal(10100, GM.availableCoins);
        store.BuyCoins2BtnCallBack();
        Assert.Equal(45100, GM.availableCoins);
        store.BuyCoins3BtnCallBack();
        Assert.Equal(130100, GM.availableCoins);
        Assert.Equal("130100", HudMenu.Instance.coinsLabel.text);
        Assert.Equal(130100, PlayerPrefs.GetInt("PLAYER_COINS"));

        // Restore is not supported on this platform, so it only logs and leaves the coins as they
        // are.
        InAppPurchases.Instance.RestorePurchases();
        Assert.Equal(130100, GM.availableCoins);
        Assert.Contains("RestorePurchases FAIL. Not supported on this platform", Log);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void AnUnpaidPurchaseReachesOnPurchaseFailedAndLeavesTheCoins()
    {
        StorePanel store = OpenCoinStore();

        // Approval is still off from the constructor, so the purchase is declined and the coin
        // store stays open.
        store.BuyCoins1BtnCallBack();

        Assert.Contains("OnPurchaseFailed: FAIL. Product: 'com.rallenor.theitgirl.bundle1', PurchaseFailureReason: PaymentDeclined", Log);
        Assert.Equal(100, GM.availableCoins);
        Assert.Equal("100", HudMenu.Instance.coinsLabel.text);
        Assert.True(Shows("InGameInApp"));
    }

    [Fact]
    public void AnUnknownProductIsCompletedWithoutCoins()
    {
        OpenCoinStore();

        // An unknown product id is still completed, so it is not retried, but it is only logged
        // and adds no coins.
        PurchaseProcessingResult result = InAppPurchases.Instance.ProcessPurchase(new PurchaseEventArgs(new Product("com.example.unknown")));

        Assert.Equal(PurchaseProcessingResult.Complete, result);
        Assert.Equal(100, GM.availableCoins);
        Assert.Contains("Unrecognized product: 'com.example.unknown'", Log);
    }

    [Fact]
    public void ShopTabsShowOneWindowAndItemsGoToTheirCategoryGrids()
    {
        Load();
        // The shop is pushed directly from the splash, and the dresses window shows first.
        MenuManager.Instance.PushMenu(State.shop);
        Run();
        ShopPanel shop = Scene.Find<ShopPanel>("ShopPanel");
        Assert.True(Active("DressesWindow"));

        // Switching tabs shows only that tab's window. The label gradient and the tab background
        // move from Dresses to Bottoms.
        shop.BottomsButtonClicked();
        Assert.True(Active("BottomsWindow"));
        Assert.False(Active("DressesWindow"));
        Assert.True(Scene.Find<UILabel>("BottomsTab").applyGradient);
        Assert.False(Scene.Find<UILabel>("DressesTab").applyGradient);
        Assert.True(Active("BottomsTabBackground"));
        Assert.False(Active("DressesTabBackground"));

        // The category strings on items differ from the tab names, for example "hair" under Hairs
        // and "avatar" under SkinTones. Each populated grid holds one item whose drag scroll is
        // bound to its own tab's window.
        shop.populateShopItems();
        Run();
        string[] tabs = { "Dresses", "Hairs", "Tops", "Bottoms", "Shoes", "Accessories", "SkinTones" };
        string[] wares = { "Dresses", "hair", "Tops", "bottom", "Shoes", "accessory", "avatar" };
        for (int i = 0; i < tabs.Length; i++)
        {
            Transform grid = Scene.Find(tabs[i] + "Grid").transform;
            Assert.Equal(1, grid.childCount);
            Assert.Equal(wares[i], grid.GetChild(0).GetComponent<ShopItem>().item.itemProperties.category);
            Assert.Same(Scene.Find<UIScrollView>(tabs[i] + "Window"), grid.GetChild(0).GetComponent<UIDragScrollView>().scrollView);
        }
        Assert.Empty(Host.Errors);
    }
}
