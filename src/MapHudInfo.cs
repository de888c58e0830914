/*
 * Holds the labels and panels of the map's event-details HUD, which MarkerDetails fills when a
 * marker is clicked. It also finds item thumbnail textures in Resources by category and id.
 */
using UnityEngine;
using System.Collections.Generic;

public class MapHudInfo : Singleton<MapHudInfo>
{
	public UILabel countryName;
	public UILabel landmarkName;
	public UILabel eventName;
	public UILabel costLabel;
	public UILabel earnLabel;
	public GameObject prizesGrid;
	public GameObject prizeObjectPrefab;
	public GameObject eventPanel;
	public GameObject placeholderPanel;

	/// <summary>
	/// Empties the prize grid and flags its UIGrid to lay out its children again. Destroy is
	/// deferred, so childCount stays fixed and the loop indices stay valid.
	/// </summary>
	public void CreatePrizeList (List<string> prizesList)
	{
		for (int i = 0; i < prizesGrid.transform.childCount; i++) {
			Destroy (prizesGrid.transform.GetChild (i).gameObject);
		}

		prizesGrid.GetComponent<UIGrid> ().repositionNow = true;
	}

	/// <summary>
	/// Maps a category, matched case-insensitively in singular or plural form, to Resources folders
	/// in which each thumbnail is named by itemId. It returns null for an unknown category or when
	/// no folder holds the id, and throws if category is null.
	/// </summary>
	public Texture FetchItemThumbnail (string category, string itemId)
	{
		Texture itemThumbnail = null;

		switch (category.ToLower ()) {

		case "dresses":
		case "dress":
			itemThumbnail = Resources.Load<Texture> ("Dresses/Gowns/SideNavImages/" + itemId);
			if (itemThumbnail != null) {
				return itemThumbnail;
			}
			break;

		case "bottoms":
		case "bottom":
			// Bottoms search Pants first and then Skirts, so an id found in both resolves to the
			// Pants texture.
			itemThumbnail = Resources.Load<Texture> ("Dresses/Pants/SideNavImages/" + itemId);
			if (itemThumbnail == null) {
				itemThumbnail = Resources.Load<Texture> ("Dresses/Skirts/SideNavImages/" + itemId);
			}
			if (itemThumbnail != null) {
				return itemThumbnail;
			}
			break;

		case "hairs":
		case "hair":
			itemThumbnail = Resources.Load<Texture> ("Hairs/SideNavImages/" + itemId);
			if (itemThumbnail != null) {
				return itemThumbnail;
			}
			break;

		case "tops":
		case "top":
			itemThumbnail = Resources.Load<Texture> ("Dresses/Shirts/SideNavImages/" + itemId);
			if (itemThumbnail != null) {
				return itemThumbnail;
			}
			break;

		case "shoes":
		case "shoe":
			itemThumbnail = Resources.Load<Texture> ("Shoes/SideNavImages/" + itemId);
			if (itemThumbnail != null) {
				return itemThumbnail;
			}
			break;

		case "accessories":
		case "accessory":
			// Accessories search the Accessories, Bags and Hats folders in turn and keep the first
			// texture found.
			itemThumbnail = Resources.Load<Texture> ("Accessories/Accessories/SideNavImages/" + itemId);
			if (itemThumbnail == null) {
				itemThumbnail = Resources.Load<Texture> ("Accessories/Bags/SideNavImages/" + itemId);
			}
			if (itemThumbnail == null) {
				itemThumbnail = Resources.Load<Texture> ("Accessories/Hats/SideNavImages/" + itemId);
			}
			if (itemThumbnail != null) {
				return itemThumbnail;
			}
			break;

		case "skintones":
		case "skintone":
		case "avatar":
		case "avatars":
			itemThumbnail = Resources.Load<Texture> ("Skins/SideNavImages/" + itemId);
			if (itemThumbnail != null) {
				return itemThumbnail;
			}
			break;
		}

		return itemThumbnail;
	}
}
