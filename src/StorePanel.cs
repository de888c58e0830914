/*
 * Store popup whose buttons each start one of three coin bundle purchases through InAppPurchases
 * and log a screen name through GameManager's googleanalytic object.
 */
using UnityEngine;

public class StorePanel : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // Logs the popup view once, when the component starts.
        GameManager.Instance.googleanalytic.LogScreen("Store Popup");
    }

    public void BuyCoins1BtnCallBack()
    {
        InAppPurchases.Instance.PurchaseCoinsBundle1();
        GameManager.Instance.googleanalytic.LogScreen("In Apps 10000 Coins in app Purchased");
    }

    public void BuyCoins2BtnCallBack()
    {
        InAppPurchases.Instance.PurchaseCoinsBundle2();
        GameManager.Instance.googleanalytic.LogScreen("In Apps 35000 Coins in app Purchased");
    }
    public void BuyCoins3BtnCallBack()
    {
        InAppPurchases.Instance.PurchaseCoinsBundle3();
        GameManager.Instance.googleanalytic.LogScreen("In Apps 85000 Coins in app Purchased");
    }


}
