/*
 * Fills this object with one shoe item per texture under Shoes/SideNavImages and keeps their lock
 * state in step with GameManager's shoe dictionary. GenerateList rebuilds the children from the
 * textures and copies each dictionary entry onto the new item, while UpdateList only refreshes
 * isLocked on the children that already exist. The shared GameManager.newItemOwned flag drives
 * refreshes: OnEnable raises it and Update clears it, so the first populator whose Update runs
 * that frame handles it and the others see false.
 */
using UnityEngine;

public class PopulateShoes : MonoBehaviour
{
    public GameObject _shoePrefab;
    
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

    /// <summary>
    /// On first activation Unity calls OnEnable before Start, so with no children yet both of them
    /// run GenerateList.
    /// </summary>
    void OnEnable()
    {
        GameManager.Instance.newItemOwned = true;
        
        if(transform.childCount > 0)
            UpdateList();
        else
            GenerateList();
    }

    void UpdateList()
    {
        for(int i = 0; i < transform.childCount; ++i)
        {
            ItemsExtended itemChild = transform.GetChild(i).GetComponent<ItemsExtended>();
            itemChild.isLocked = GameManager.Instance.shoesDictionary[itemChild.id].isLocked;
            itemChild.applyUIChanges();
        }
    }

    public void GenerateList()
    {
        for(int i = 0; i < transform.childCount; ++i)
        {
            Destroy(transform.GetChild(i).gameObject);
        }

        if(_shoePrefab != null)
        {
            Texture[] _shoes = Resources.LoadAll<Texture>("Shoes/SideNavImages");
            foreach (Texture _shoe in _shoes)
            {
                GameObject _shoeInstance = Instantiate(_shoePrefab) as GameObject;
                _shoeInstance.name = _shoe.name;
                // Assigning parent this way keeps world scale, so local scale is reset to one
                // right after.
                _shoeInstance.transform.parent = transform;
                _shoeInstance.transform.localScale = Vector3.one;
                _shoeInstance.GetComponent<UITexture>().mainTexture = _shoe;
                _shoeInstance.GetComponent<UITexture>().MakePixelPerfect();
                _shoeInstance.GetComponent<UITexture>().MakePixelPerfect();

                ItemsExtended itemData = _shoeInstance.GetComponent<ItemsExtended>();
                GameManager.Instance.shoesDictionary[_shoeInstance.name].makeClone(ref itemData);
                itemData.applyUIChanges();
            }
        }

        Invoke("RepositionGrid", 0.1f);
    }

    public void RepositionGrid()
    {
        GetComponent<UIGrid>().repositionNow = true;
    }
}
