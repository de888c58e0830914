/*
 * Populates a grid with one hair entry per texture in a Resources folder and tracks lock state
 * from GameManager.Instance.hairsDictionary. Unlike the other lists, every child of this transform
 * counts as an entry, so loops start at index 0. OnEnable sets newItemOwned so that the next
 * Update, which clears the flag, refreshes each entry's lock state.
 */
using UnityEngine;

public class PopulateHairs : MonoBehaviour
{
	public GameObject _hairsPrefab;
	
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
		// Any existing child means entries were built earlier, so a refresh suffices. An empty
		// transform instead gets a full build.
		if (transform.childCount > 0)
			UpdateList ();
		else
			GenerateList ();
	}

	void UpdateList()
	{
		for (int i=0; i < transform.childCount; i++)
		{
			ItemsExtended temp = transform.GetChild (i).GetComponent<ItemsExtended> ();
			temp.isLocked = GameManager.Instance.hairsDictionary [temp.id].isLocked;
			temp.applyUIChanges ();
		}
	}

	public void GenerateList ()
	{
		// Every child is destroyed here, because this list keeps no fixed first child.
		for (int i=0; i<transform.childCount; i++) 
		{
			Destroy (transform.GetChild(i).gameObject);
			
		}

		if (_hairsPrefab!=null)
		{
			
			Texture[] _HairTextures = Resources.LoadAll<Texture>("Hairs/SideNavImages");
			
			foreach (Texture tex in _HairTextures)
			{
				GameObject temp = Instantiate(_hairsPrefab) as GameObject;
				temp.name = tex.name;
				temp.transform.parent = transform;
				temp.transform.localScale=Vector3.one;
				temp.GetComponent<UITexture>().mainTexture = tex;
				temp.GetComponent<UITexture>().MakePixelPerfect ();
				
				ItemsExtended itemData = temp.GetComponent<ItemsExtended>();
				
				GameManager.Instance.hairsDictionary[temp.name].makeClone(ref itemData);
				
				itemData.applyUIChanges();
			}
		}

		// Delayed so UIGrid repositions after the deferred destroys finish.
		Invoke ("RepositionGrid", 0.1f);

	}

	public void RepositionGrid()
	{
		UIGrid grid = GetComponent<UIGrid> ();
		grid.repositionNow = true;
	}
}
