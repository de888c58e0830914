using UnityEngine;

/// <summary>
/// One catalogue entry (closet item, level or character) as DataProvider builds it.
/// </summary>
public class StandardItem
{
    public string id;
    public string category;
    public string imageName;
    public bool isLockable;
    public bool isPremium;
    public int formalScore;
    public int casualScore;
    public int coin_price;
    public bool isLocked;

    public StandardItem()
    {
    }

    public StandardItem(string _id, string _category, string _imageName, bool _isLockable, bool _isPremium,
                        int _formalScore, int _casualScore, int _coin_price, bool _isLocked)
    {
        id = _id;
        category = _category;
        imageName = _imageName;
        isLockable = _isLockable;
        isPremium = _isPremium;
        formalScore = _formalScore;
        casualScore = _casualScore;
        coin_price = _coin_price;
        // An item built locked stays unlocked once SaveData has saved it so.
        isLocked = _isLocked && DataProvider.ValidateItem(_category, _imageName);
    }

    public void makeClone(ref StandardItem target)
    {
        target.id = id;
        target.category = category;
        target.imageName = imageName;
        target.isLockable = isLockable;
        target.isPremium = isPremium;
        target.formalScore = formalScore;
        target.casualScore = casualScore;
        target.coin_price = coin_price;
        target.isLocked = isLocked;
    }

    public void makeClone(ref ItemsExtended target)
    {
        target.id = id;
        target.category = category;
        target.imageName = imageName;
        target.isLockable = isLockable;
        target.isPremium = isPremium;
        target.formalScore = formalScore;
        target.casualScore = casualScore;
        target.coin_price = coin_price;
        target.isLocked = isLocked;
    }

    /// <summary>
    /// Saves the lock state under "&lt;category&gt;_&lt;imageName&gt;", the key DataProvider.ValidateItem reads:
    /// "True" means unlocked.
    /// </summary>
    public void SaveData()
    {
        PlayerPrefs.SetString(category + "_" + imageName, (!isLocked).ToString());
        PlayerPrefs.Save();
    }
}
