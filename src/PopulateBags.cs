/*
 * Fills a UI grid with one entry per bag texture under a Resources folder and keeps each entry's
 * lock state in step with GameManager.Instance.bagsDictionary. GenerateList rebuilds the entries,
 * while UpdateList only refreshes lock state. OnEnable raises the shared newItemOwned flag, and
 * Update consumes it to trigger that refresh.
 */
using UnityEngine;

public class PopulateBags : MonoBehaviour
{

	public GameObject _bagsPrefab;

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
		// Child 0 is never treated as an entry, so more than one child means entries already
		// exist.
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
			ItemsExtended temp = transform.GetChild (i).GetComponent<ItemsExtended> ();
			temp.isLocked = GameManager.Instance.bagsDictionary [temp.id].isLocked;
			temp.applyUIChanges ();
		}
	}

	public void GenerateList ()
	{
		for (int i=1; i<transform.childCount; i++) 
		{
			Destroy (transform.GetChild(i).gameObject);
			
		}

		if (_bagsPrefab!=null)
		{
			
			Texture[] _BagTextures = Resources.LoadAll<Texture>("Accessories/Bags/SideNavImages");
			
			foreach (Texture tex in _BagTextures)
			{
				GameObject temp = Instantiate(_bagsPrefab) as GameObject;
				temp.name = tex.name;
				temp.transform.parent = transform;
				// Assigning transform.parent keeps world scale, so local scale is reset afterward.
				temp.transform.localScale=Vector3.one;
				temp.GetComponent<UITexture>().mainTexture = tex;
				temp.GetComponent<UITexture>().MakePixelPerfect ();
				
				ItemsExtended itemData = temp.GetComponent<ItemsExtended>();

				GameManager.Instance.bagsDictionary[temp.name].makeClone(ref itemData);

				itemData.applyUIChanges();
			}
		}

		// Delayed so that Destroy, which Unity defers to frame end, has removed old entries before
		// UIGrid lays out the children.
		Invoke ("RepositionGrid", 0.1f);
	}

	public void RepositionGrid()
	{
		UIGrid grid = GetComponent<UIGrid> ();
		grid.repositionNow = true;
	}

}
