/*
 * Fills a UIGrid with one accessory icon per texture in Resources and refreshes each icon's lock
 * state from GameManager's accessories dictionary. The first child is never treated as an icon,
 * and the newItemOwned flag triggers a refresh on the next Update.
 */
using UnityEngine;

public class PopulateAccessories : MonoBehaviour
{
    public GameObject _accessoriesPrefab;

    void Update()
    {
        if (GameManager.Instance.newItemOwned)
        {
            GameManager.Instance.newItemOwned = false;
            UpdateList();
        }
    }
    void OnEnable()
    {
        // Raising the flag makes the next Update refresh lock states once more.
        GameManager.Instance.newItemOwned = true;
        if (transform.childCount > 1)
        {
            UpdateList();
        }
        else
        {
            GenerateList();
        }
    }
    void Start()
    {
        // On first activation OnEnable runs before Start, so GenerateList can run twice.
        GenerateList();
    }

    void UpdateList()
    {
        // Index 0 is skipped; every later child must carry ItemsExtended, and its id must exist in
        // the dictionary.
        for (int i = 1; i < transform.childCount; i++)
        {
            ItemsExtended itemChild = transform.GetChild(i).GetComponent<ItemsExtended>();
            itemChild.isLocked = GameManager.Instance.accessoriesDictionary[itemChild.id].isLocked;
            itemChild.applyUIChanges();
        }
    }

    public void GenerateList()
    {
        for (int i = 1; i < transform.childCount; i++)
        {
            // Destroy is deferred to the end of the frame, so old icons still count as children
            // for now.
            Destroy(transform.GetChild(i).gameObject);
        }
        if (_accessoriesPrefab != null)
        {
            //Populate Accessories
            Texture[] accessoriesTextures = Resources.LoadAll<Texture>("Accessories/Accessories/SideNavImages");
            foreach (Texture item in accessoriesTextures)
            {
                GameObject accessoriesIcon = Instantiate(_accessoriesPrefab) as GameObject;
                accessoriesIcon.name = item.name;
                accessoriesIcon.transform.parent = transform;
                accessoriesIcon.transform.localScale = Vector3.one;
                accessoriesIcon.GetComponent<UITexture>().mainTexture = item;
                accessoriesIcon.GetComponent<UITexture>().MakePixelPerfect();
                ItemsExtended itemCom = accessoriesIcon.GetComponent<ItemsExtended>();
                GameManager.Instance.accessoriesDictionary[item.name].makeClone(ref itemCom);
                itemCom.applyUIChanges();
            }
         }
        // The short delay lets deferred destroys finish before the grid repositions.
        Invoke("RepositionGrid", 0.1f);
    }
    public void RepositionGrid()
    {
        GetComponent<UIGrid>().repositionNow = true;
    }
}
