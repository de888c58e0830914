/*
 * Builds swimsuit items from Dresses/SwimSuits/SideNavImages under this grid and refreshes their
 * lock state from GameManager's swimsuit dictionary. Start and OnEnable both build the list on
 * first activation, and later enables only refresh it. Raising newItemOwned in OnEnable makes the
 * next Update refresh once more and clear the flag.
 */
using UnityEngine;

public class PopulateSwimSuit : MonoBehaviour
{
    public GameObject _swimsuitPrefab;
    
    void Update()
    {
        if(GameManager.Instance.newItemOwned)
        {
            GameManager.Instance.newItemOwned = false;
            UpdateList();
        }
    }

    void Start()
    {
        GenerateList();
    }

    void OnEnable()
    {
        GameManager.Instance.newItemOwned = true;
        
        if(transform.childCount > 1)
            UpdateList();
        else
            GenerateList();
    }

    void UpdateList()
    {
        // Index 0 is skipped because the first child is kept and is not an item.
        for(int i = 1; i < transform.childCount; ++i)
        {
            ItemsExtended itemChild = transform.GetChild(i).GetComponent<ItemsExtended>();
            itemChild.isLocked = GameManager.Instance.swimsuitsDictionary[itemChild.id].isLocked;
            // isLocked is looked up by the item's id, and then the item's visuals are updated to
            // match.
            itemChild.applyUIChanges();
        }
    }
    
    public void GenerateList()
    {
        for(int i = 1; i < transform.childCount; ++i)
        {
            Destroy(transform.GetChild(i).gameObject);
        }

        if(_swimsuitPrefab != null)
        {
            Texture[] swimSuits = Resources.LoadAll<Texture>("Dresses/SwimSuits/SideNavImages");
            foreach (Texture swimSuit in swimSuits)
            {
                GameObject swimSuitInstance = Instantiate(_swimsuitPrefab) as GameObject;
                swimSuitInstance.name = swimSuit.name;
                swimSuitInstance.transform.parent = transform;
                // Setting parent keeps world scale, so local scale is forced back to one.
                swimSuitInstance.transform.localScale = Vector3.one;
                swimSuitInstance.GetComponent<UITexture>().mainTexture = swimSuit;
                swimSuitInstance.GetComponent<UITexture>().MakePixelPerfect();

                ItemsExtended itemData = swimSuitInstance.GetComponent<ItemsExtended>();
                GameManager.Instance.swimsuitsDictionary[swimSuit.name].makeClone(ref itemData);
                itemData.applyUIChanges();
            }
        }

        // Invoke calls the method by name, so renaming RepositionGrid stops the delayed call.
        Invoke("RepositionGrid", 0.1f);
    }

    public void RepositionGrid()
    {
        GetComponent<UIGrid>().repositionNow = true;
    }
}
