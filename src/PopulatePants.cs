/*
 * Creates one grid entry per pants texture in a Resources folder and keeps their lock state synced
 * with GameManager.Instance.pantsDictionary. Entries take their name from the texture and clone
 * their item data from the dictionary. A refresh through UpdateList happens when Update sees the
 * shared newItemOwned flag, which OnEnable sets. The first child of the transform is skipped by
 * every loop.
 */
using UnityEngine;

public class PopulatePants : MonoBehaviour 
{
	public GameObject _pantPrefab;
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
		// A transform holding only its first child has no entries yet, so the list is built from
		// scratch.
		if (transform.childCount > 1)
			UpdateList ();
		else
			GenerateList ();
	}

	void UpdateList()
	{
		for (int i=1; i < transform.childCount; i++)
		{
			ItemsExtended temp = transform.GetChild (i).GetComponent<ItemsExtended> ();
			temp.isLocked = GameManager.Instance.pantsDictionary [temp.id].isLocked;
			temp.applyUIChanges ();
		}
	}

	public void GenerateList ()
	{
		for (int i=1; i<transform.childCount; i++) 
		{
			Destroy (transform.GetChild(i).gameObject);
			
		}
		
		if (_pantPrefab!=null)
		{
			
			Texture[] _PantTextures = Resources.LoadAll<Texture>("Dresses/Pants/SideNavImages");
			
			foreach (Texture tex in _PantTextures)
			{
				GameObject temp = Instantiate(_pantPrefab) as GameObject;
				temp.name = tex.name;
				temp.transform.parent = transform;
				// Reset after parenting, because changing the parent keeps world scale.
				temp.transform.localScale=Vector3.one;
				temp.GetComponent<UITexture>().mainTexture = tex;
				temp.GetComponent<UITexture>().MakePixelPerfect ();
				temp.GetComponent<UITexture>().MakePixelPerfect ();

				ItemsExtended itemData = temp.GetComponent<ItemsExtended>();
				
				GameManager.Instance.pantsDictionary[temp.name].makeClone(ref itemData);
				
				itemData.applyUIChanges();
			}
		}

		// Deferred so destroyed children are gone before UIGrid repositions.
		Invoke ("RepositionGrid", 0.1f);
	}

	public void RepositionGrid()
	{
		UIGrid grid = GetComponent<UIGrid> ();
		grid.repositionNow = true;
	}

}
