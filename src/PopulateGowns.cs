/*
 * Builds a grid of gown entries from textures in a Resources folder and mirrors lock state from
 * GameManager.Instance.gownsDictionary. Each texture becomes a prefab child whose item data is
 * cloned from the dictionary entry keyed by the texture name. Later refreshes run UpdateList,
 * which rereads only isLocked, whenever the shared newItemOwned flag is set.
 */
using UnityEngine;

public class PopulateGowns : MonoBehaviour
{
	public GameObject _gownsPrefab;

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
		// Starts at 1 because the grid's first child is left alone and is not an entry.
		for (int i=1; i < transform.childCount; i++)
		{
			ItemsExtended temp = transform.GetChild (i).GetComponent<ItemsExtended> ();
			temp.isLocked = GameManager.Instance.gownsDictionary [temp.id].isLocked;
			temp.applyUIChanges ();
		}
	}

	public void GenerateList ()
	{
		for (int i=1; i<transform.childCount; i++) 
		{
			Destroy (transform.GetChild(i).gameObject);
			
		}

		if (_gownsPrefab!=null)
		{
			
			Texture[] _GownTextures = Resources.LoadAll<Texture>("Dresses/Gowns/SideNavImages");
			
			foreach (Texture tex in _GownTextures)
			{
				GameObject temp = Instantiate(_gownsPrefab) as GameObject;
				temp.name = tex.name;
				temp.transform.parent = transform;
				temp.transform.localScale=Vector3.one;
				temp.GetComponent<UITexture>().mainTexture = tex;
				temp.GetComponent<UITexture>().MakePixelPerfect ();
				
				ItemsExtended itemData = temp.GetComponent<ItemsExtended>();
				
				// Each texture name must exist as a key in gownsDictionary.
				GameManager.Instance.gownsDictionary[tex.name].makeClone(ref itemData);
				
				itemData.applyUIChanges();
			}
		}

		// The 0.1 second delay runs the reposition after the deferred Destroy calls.
		Invoke ("RepositionGrid", 0.1f);

	}

	public void RepositionGrid()
	{
		UIGrid grid = GetComponent<UIGrid> ();
		grid.repositionNow = true;
	}
}
