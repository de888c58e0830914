/*
 * Rebuilds this object's children as one skin item per texture under Skins/SideNavImages each time
 * it is enabled, and again whenever GameManager.newItemOwned is raised, which Update clears as it
 * handles it. Unlike the other lists, it sets only the texture and copies no lock data.
 */
using UnityEngine;

public class PopulateSkins : MonoBehaviour
{
    public GameObject _skinsPrefab;

    void Update()
    {
        if(GameManager.Instance.newItemOwned)
        {
            GameManager.Instance.newItemOwned = false;
            UpdateList();
        }
    }

    void OnEnable()
    {
        UpdateList();
    }

    public void UpdateList()
    {
        for(int i = 0; i < transform.childCount; ++i)
        {
            Destroy(transform.GetChild(i).gameObject);
        }

        if(_skinsPrefab != null)
        {
            Texture[] _skins = Resources.LoadAll<Texture>("Skins/SideNavImages");
            foreach (Texture _skin in _skins)
            {
                GameObject _skinInstance = Instantiate(_skinsPrefab) as GameObject;
                _skinInstance.name = _skin.name;
                _skinInstance.transform.parent = transform;
                _skinInstance.transform.localScale = Vector3.one;
                _skinInstance.GetComponent<UITexture>().mainTexture = _skin;
            }
        }

        // Called by name 0.1 s later, after the deferred Destroy calls above have removed the old
        // children.
        Invoke("RepositionGrid", 0.1f);
    }

    public void RepositionGrid()
    {
        GetComponent<UIGrid>().repositionNow = true;
    }
}
