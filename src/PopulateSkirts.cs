/*
 * Keeps a grid of skirt items from Dresses/Skirts/SideNavImages in step with GameManager's skirt
 * dictionary. GenerateList rebuilds the items and copies dictionary data onto each one, while
 * UpdateList refreshes only isLocked. OnEnable raises newItemOwned so that the next Update
 * refreshes once more.
 */
using UnityEngine;

public class PopulateSkirts : MonoBehaviour
{
    public GameObject _skirtsPrefab;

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
        
        // Child 0 is not an item and is kept, so more than one child means the items already
        // exist; with 5 children the items sit at indices 1 to 4.
        if(transform.childCount > 1)
            UpdateList();
        else
            GenerateList();
    }

    void UpdateList()
    {
        for(int i = 1; i < transform.childCount; ++i)
        {
            ItemsExtended itemChild = transform.GetChild(i).GetComponent<ItemsExtended>();
            itemChild.isLocked = GameManager.Instance.skirtsDictionary[itemChild.id].isLocked;
            itemChild.applyUIChanges();
        }
    }

    public void GenerateList()
    {
        for(int i = 1; i < transform.childCount; ++i)
        {
            Destroy(transform.GetChild(i).gameObject);
        }

        if(_skirtsPrefab != null)
        {
            Texture[] _skirts = Resources.LoadAll<Texture>("Dresses/Skirts/SideNavImages");
            foreach (Texture _skirt in _skirts)
            {
                GameObject _skirtInstance = Instantiate(_skirtsPrefab) as GameObject;
                _skirtInstance.name = _skirt.name;
                _skirtInstance.transform.parent = transform;
                _skirtInstance.transform.localScale = Vector3.one;
                _skirtInstance.GetComponent<UITexture>().mainTexture = _skirt;
                _skirtInstance.GetComponent<UITexture>().MakePixelPerfect();

                ItemsExtended itemData = _skirtInstance.GetComponent<ItemsExtended>();
                // The dictionary is looked up by texture name, which is also the name given to the
                // instance.
                GameManager.Instance.skirtsDictionary[_skirt.name].makeClone(ref itemData);
                itemData.applyUIChanges();
            }
        }

        // Grid repositioning waits 0.1 s so the new children are placed after the old ones are
        // destroyed.
        Invoke("RepositionGrid", 0.1f);
    }

    public void RepositionGrid()
    {
        GetComponent<UIGrid>().repositionNow = true;
    }
}
