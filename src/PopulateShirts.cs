/*
 * Generates a shirt grid from textures in a Resources folder and keeps entry lock state matched to
 * GameManager.Instance.shirtsDictionary. GenerateList builds each entry from the prefab, sets its
 * texture and clones dictionary data into it. UpdateList, driven by the shared newItemOwned flag
 * through Update, only rereads isLocked and refreshes the UI of entries that already exist.
 */
using UnityEngine;

public class PopulateShirts : MonoBehaviour
{
	public GameObject _shirtsPrefab;

	void Update ()
	{
		if (GameManager.Instance.newItemOwned)
		{
			GameManager.Instance.newItemOwned = false;
			UpdateList ();
		}
	}

	void Start()
	{
		GenerateList ();
	}

	void OnEnable()
	{
		GameManager.Instance.newItemOwned = true;
		if (transform.childCount > 1)
			UpdateList ();
		else
			GenerateList ();
	}

	void UpdateList()
	{
		// Index 0 is skipped because the grid's first child is not a shirt entry.
		for (int i=1; i < transform.childCount; i++)
		{
			ItemsExtended temp = transform.GetChild (i).GetComponent<ItemsExtended> ();
			temp.isLocked = GameManager.Instance.shirtsDictionary [temp.id].isLocked;
			temp.applyUIChanges ();
		}
	}

	public void GenerateList ()
	{
		for (int i=1; i<transform.childCount; i++) 
		{
			Destroy (transform.GetChild(i).gameObject);
			
		}
		
		if (_shirtsPrefab!=null)
		{
			
			Texture[] _ShirtTextures = Resources.LoadAll<Texture>("Dresses/Shirts/SideNavImages");
			
			foreach (Texture tex in _ShirtTextures)
			{
				GameObject temp = Instantiate(_shirtsPrefab) as GameObject;
				temp.name = tex.name;
				temp.transform.parent = transform;
				temp.transform.localScale=Vector3.one;
				temp.GetComponent<UITexture>().mainTexture = tex;
				temp.GetComponent<UITexture>().MakePixelPerfect ();
				
				ItemsExtended itemData = temp.GetComponent<ItemsExtended>();
				
				// The texture name is the dictionary key, and it must be present.
				GameManager.Instance.shirtsDictionary[tex.name].makeClone(ref itemData);
				
				itemData.applyUIChanges();
			}
		}

		// The delay lets the deferred Destroy calls complete before layout.
		Invoke ("RepositionGrid", 0.1f);

	}

	public void RepositionGrid()
	{
		UIGrid grid = GetComponent<UIGrid> ();
		grid.repositionNow = true;
	}
}
