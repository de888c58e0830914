/*
 * Lists hat textures from a Resources folder as grid entries, copying item data and lock state
 * from GameManager.Instance.hatsDictionary. GenerateList destroys old entries and instantiates one
 * prefab per texture. UpdateList rewrites isLocked on the existing entries and then reapplies
 * their UI. Enabling the object raises newItemOwned, and Update clears that flag when it performs
 * the refresh.
 */
using UnityEngine;

public class PopulateHats : MonoBehaviour
{
	public GameObject _hatsPrefab;

	void Update ()
	{
		if (GameManager.Instance.newItemOwned)
		{
			GameManager.Instance.newItemOwned = false;
			UpdateList ();
		}
	}
	
	void OnEnable()
	{
		GameManager.Instance.newItemOwned = true;

		// A count above one means entries exist beyond the reserved first child.
		if (transform.childCount > 1)
			UpdateList ();
		else
			GenerateList ();
	}

	void Start()
	{
		GenerateList ();
	}

	void UpdateList()
	{
		for (int i=1; i < transform.childCount; i++)
		{
			// Each entry's id is used as its key into hatsDictionary.
			ItemsExtended temp = transform.GetChild (i).GetComponent<ItemsExtended> ();
			temp.isLocked = GameManager.Instance.hatsDictionary [temp.id].isLocked;
			temp.applyUIChanges ();
		}
	}

	public void GenerateList ()
	{
		for (int i=1; i<transform.childCount; i++) 
		{
			Destroy (transform.GetChild(i).gameObject);
			
		}
		
		if (_hatsPrefab!=null)
		{
			
			Texture[] _HatTextures = Resources.LoadAll<Texture>("Accessories/Hats/SideNavImages");
			
			foreach (Texture tex in _HatTextures)
			{
				GameObject temp = Instantiate(_hatsPrefab) as GameObject;
				temp.name = tex.name;
				temp.transform.parent = transform;
				temp.transform.localScale=Vector3.one;
				temp.GetComponent<UITexture>().mainTexture = tex;
				temp.GetComponent<UITexture>().MakePixelPerfect ();
				
				ItemsExtended itemData = temp.GetComponent<ItemsExtended>();
				
				GameManager.Instance.hatsDictionary[temp.name].makeClone(ref itemData);
				
				itemData.applyUIChanges();
			}
		}

		// Waits 0.1 seconds so the grid sorts only the surviving and newly added children.
		Invoke ("RepositionGrid", 0.1f);

	}

	public void RepositionGrid()
	{
		UIGrid grid = GetComponent<UIGrid> ();
		grid.repositionNow = true;
	}

}
