/*
 * Dresses one character by showing or hiding the renderers of its clothing, hair and accessory
 * slots, and by loading each item's material from Resources. Each slot has its own folder, and the
 * item id is used as the asset name. Ids are matched by substring, so an id containing "shirt_02"
 * selects the second shirt mesh, and the whole id names the material. Slots constrain each other:
 * a gown hides shirts, skirts, pants and the swimsuit; a swimsuit chosen through ChangeDress
 * switches the skin to its "N" variant, which other dresses and bottoms remove; a hat swaps styled
 * hair to a hat-compatible mesh and hides the crown, and a crown removes the hat. Several per-item
 * methods record the shown object so ChangeItemHueShift can tint it, and RevertLastWornItem
 * replays a stored outfit through the same methods in a fixed order.
 */
using UnityEngine;

public class OutfitProperties : Singleton<OutfitProperties> {
    //GameObject reference of character's gown
    public SkinnedMeshRenderer[] gownMesh;
	//GameObject reference of character's shirt
    public SkinnedMeshRenderer[] shirtMesh;
	//GameObject reference of character's swimsuit
	public SkinnedMeshRenderer swimsuitMesh;
	//GameObject reference of character's skirt
    public SkinnedMeshRenderer[] skirtMesh;
	//GameObject reference of character's pant
	public SkinnedMeshRenderer pantsMesh;
	//GameObject reference of character's hair
    public SkinnedMeshRenderer[] hairsMesh;
	//GameObject reference of character's shoes
    public SkinnedMeshRenderer[] shoesMesh;
	//GameObject reference of character's bag
    public MeshRenderer[] bagMesh;
	//GameObject reference of character's skin
	public SkinnedMeshRenderer skinMesh;
	//GameObject reference of character's gloves
	public SkinnedMeshRenderer glovesMesh;
	//GameObject reference of character's hat
    public MeshRenderer[] hatMesh;
	//GameObject reference of character's goggles
    public MeshRenderer gogglesMesh;
	//GameObject reference of character's crown
    public MeshRenderer crownMesh;
	//GameObject reference of character's jewellery
	public SkinnedMeshRenderer jewelleryMesh;
	/// <summary>
	/// The item last shown by a gown, shirt, swimsuit, skirt, shoes or hair change. Pants, bags,
	/// hats and the single-mesh accessories never update it, so after those ChangeItemHueShift
	/// still acts on the earlier item. It stays null until one of the recording changes runs.
	/// </summary>
	public GameObject _currentChangedObject;
    /// <summary>
    /// Reset the Character apparels to default value
    /// </summary>
    public void ResetCharacter()
    {
        // The indices are fixed. gownMesh, shoesMesh, hatMesh and bagMesh need at least three
        // entries, hairsMesh five, and shirtMesh and skirtMesh two; otherwise the reset throws
        // IndexOutOfRangeException partway through.
        for (int i = 0; i < 3; i++)
        {
            gownMesh[i].gameObject.SetActive(false);
            shoesMesh[i].gameObject.SetActive(false);
            hatMesh[i].gameObject.SetActive(false);
            bagMesh[i].gameObject.SetActive(false);
            hairsMesh[i].gameObject.SetActive(false);
        }
        // Entries 3 and 4 are the hat-compatible hair meshes that ChangeHairs and ChangeHat switch
        // to. They lie outside the loop's range, so they are hidden here separately.
        hairsMesh[3].gameObject.SetActive(false);
        hairsMesh[4].gameObject.SetActive(false);
        for (int j = 0; j < 2; j++)
        {
            shirtMesh[j].gameObject.SetActive(false);
            skirtMesh[j].gameObject.SetActive(false);
        }
        // Each single-mesh slot is hidden directly. With every hat and the crown hidden as well,
        // no hat-driven hair swap is left in place.
        pantsMesh.gameObject.SetActive(false);
        glovesMesh.gameObject.SetActive(false);
        crownMesh.gameObject.SetActive(false);
        jewelleryMesh.gameObject.SetActive(false);
        gogglesMesh.gameObject.SetActive(false);
        // The swimsuit goes too, and with it the "N" skin variant; the skin tone itself is kept.
        swimsuitMesh.gameObject.SetActive(false);
        // Dropping the final character turns a swimsuit skin such as "skin_02N" into "skin_02".
        // ChangeSkinTone then loads that asset.
        if (skinMesh.sharedMaterial.name.EndsWith("N"))
        {
            ChangeSkinTone(skinMesh.sharedMaterial.name.Substring(0,skinMesh.sharedMaterial.name.Length-1));
        }
        // The default look is shirt 1, pants, hair 1 and shoes 1, each with a fixed material
        // loaded from Resources.
        shirtMesh[0].gameObject.SetActive(true);
        shirtMesh[0].sharedMaterial = Resources.Load<Material>("Dresses/Shirts/Materials/" + "shirt_01_01");
        pantsMesh.gameObject.SetActive(true);
        pantsMesh.sharedMaterial = Resources.Load<Material>("Dresses/Pants/Materials/" + "pants_02");
        hairsMesh[0].gameObject.SetActive(true);
        hairsMesh[0].sharedMaterial = Resources.Load<Material>("Hairs/Materials/" + "hairs_01_01");
        shoesMesh[0].gameObject.SetActive(true);
        shoesMesh[0].sharedMaterial = Resources.Load<Material>("Shoes/Materials/" + "shoe_01_01");
    }
    
    /// <summary>
    /// Change the character dress
    /// </summary>
    /// <param name="dressId">Dress identifier.</param>
    public void ChangeDress(string dressId)
    {
        // Each branch picks the slot by substring and then settles the skin. Gowns and shirts
        // strip a trailing "N" from the skin material's name, while a swimsuit appends one, so the
        // skin variant tracks whether a swimsuit is worn.
        if (dressId.Contains("gown_"))
        {
            // The "gown_" test runs before the others, so an id containing both "gown_" and
            // another kind's marker is treated as a gown.
            ChangeGown(dressId);
            if (skinMesh.sharedMaterial.name.EndsWith("N"))
            {
                ChangeSkinTone(skinMesh.sharedMaterial.name.Substring(0,skinMesh.sharedMaterial.name.Length-1));   
            }
        }
        else if(dressId.Contains("shirt_"))
        {
            ChangeShirt(dressId);
            if (skinMesh.sharedMaterial.name.EndsWith("N"))
            {
                ChangeSkinTone(skinMesh.sharedMaterial.name.Substring(0,skinMesh.sharedMaterial.name.Length-1));   
            }
        }
        else if(dressId.Contains("swimsuit_"))
        {
            ChangeSwimsuit(dressId);
            // Checking EndsWith first means a second swimsuit change in a row does not build a
            // name ending in "NN".
            if (!skinMesh.sharedMaterial.name.EndsWith("N"))
            {
                ChangeSkinTone(skinMesh.sharedMaterial.name + "N");   
            }
        }
        else
        {
            // An id naming none of the three dress kinds, including an empty one, goes to
            // ChangeShirt. ChangeShirt always hides the gowns and swimsuit, and then changes a
            // shirt only for "shirt_01" or "shirt_02", or hides both shirts for an empty id.
            ChangeShirt(dressId);
            if (skinMesh.sharedMaterial.name.EndsWith("N"))
            {
                ChangeSkinTone(skinMesh.sharedMaterial.name.Substring(0,skinMesh.sharedMaterial.name.Length-1));   
            }
        }    
    }

    /// <summary>
    /// Change the character bottoms like pants or skirt
    /// </summary>
    /// <param name="bottomsId">Bottoms identifier.</param>
    public void ChangeBottoms(string bottomsId)
    {
        // Bottoms never go with a swimsuit, so the swimsuit and its "N" skin variant are dropped
        // before the pants or skirt is shown.
        swimsuitMesh.gameObject.SetActive(false);
        if (skinMesh.sharedMaterial.name.EndsWith("N"))
        {
            ChangeSkinTone(skinMesh.sharedMaterial.name.Substring(0,skinMesh.sharedMaterial.name.Length-1));
        }
        // Bottoms ids are matched by substring like dresses. Pants go to ChangePants, and every
        // other id, empty included, goes to ChangeSkirt.
        if (bottomsId.Contains("pants_"))
        {
            ChangePants(bottomsId);    
        }
        else if(bottomsId.Contains("skirt_"))
        {
            ChangeSkirt(bottomsId);
        }
        else
        {
            ChangeSkirt(bottomsId);
        }
    }

    /// <summary>
    /// Change the character gown.
    /// </summary>
    /// <param name="gownId">Gown identifier.</param>
    public void ChangeGown(string gownId)
    {
        // These garments are hidden before the id is matched. An id containing none of "gown_01"
        // to "gown_03" therefore leaves them hidden, while the gowns keep their previous state.
        pantsMesh.gameObject.SetActive(false);
        swimsuitMesh.gameObject.SetActive(false);
        foreach (SkinnedMeshRenderer shirt in shirtMesh)
        {
            shirt.gameObject.SetActive(false);
        }
        
        foreach (SkinnedMeshRenderer skirt in skirtMesh)
        {
            skirt.gameObject.SetActive(false);
        }
        
        // Each branch loads the whole id as the material, shows one gown and hides the other two,
        // so at most one of the first three gown meshes stays active.
        if(gownId.Contains("gown_01"))
        {
            gownMesh[0].sharedMaterial = Resources.Load<Material>("Dresses/Gowns/Materials/" + gownId);
            gownMesh[0].gameObject.SetActive(true);
            gownMesh[1].gameObject.SetActive(false);
            gownMesh[2].gameObject.SetActive(false);
            _currentChangedObject = gownMesh[0].gameObject;
        }
        else if (gownId.Contains("gown_02"))
        {
            gownMesh[1].sharedMaterial = Resources.Load<Material>("Dresses/Gowns/Materials/" + gownId);
            gownMesh[0].gameObject.SetActive(false);
            gownMesh[1].gameObject.SetActive(true);
            gownMesh[2].gameObject.SetActive(false);
            _currentChangedObject = gownMesh[1].gameObject;
        } 
        else if (gownId.Contains("gown_03"))
        {
            gownMesh[2].sharedMaterial = Resources.Load<Material>("Dresses/Gowns/Materials/" + gownId);
            gownMesh[0].gameObject.SetActive(false);
            gownMesh[1].gameObject.SetActive(false);
            gownMesh[2].gameObject.SetActive(true);
            _currentChangedObject = gownMesh[2].gameObject;
        }

    }

    /// <summary>
    /// Change the character shoes
    /// </summary>
    /// <param name="shoesId">Shoes identifier.</param>
    public void ChangeShoes(string shoesId)
    {
        // The matched mesh takes the material named by the full id, and the other two meshes are
        // hidden. A non-empty id matching none of "shoe_01" to "shoe_03" changes nothing.
        if (shoesId.Contains("shoe_01"))
        {
            shoesMesh[0].sharedMaterial = Resources.Load<Material>("Shoes/Materials/"+shoesId);
            shoesMesh[0].gameObject.SetActive(true);
            shoesMesh[1].gameObject.SetActive(false);
            shoesMesh[2].gameObject.SetActive(false);   
            _currentChangedObject = shoesMesh[0].gameObject;
        }
        else if (shoesId.Contains("shoe_02"))
        {
            shoesMesh[1].sharedMaterial = Resources.Load<Material>("Shoes/Materials/"+shoesId);
            shoesMesh[0].gameObject.SetActive(false);
            shoesMesh[1].gameObject.SetActive(true);
            shoesMesh[2].gameObject.SetActive(false);   
            _currentChangedObject = shoesMesh[1].gameObject;
        }
        else if (shoesId.Contains("shoe_03"))
        {
            shoesMesh[2].sharedMaterial = Resources.Load<Material>("Shoes/Materials/"+shoesId);
            shoesMesh[0].gameObject.SetActive(false);
            shoesMesh[1].gameObject.SetActive(false);
            shoesMesh[2].gameObject.SetActive(true);   
            _currentChangedObject = shoesMesh[2].gameObject;
        }
        else if (shoesId == string.Empty)
        {
            // An empty id removes the shoes entirely without touching _currentChangedObject, so a
            // later hue shift still targets the previous item.
            shoesMesh[0].gameObject.SetActive(false);
            shoesMesh[1].gameObject.SetActive(false);
            shoesMesh[2].gameObject.SetActive(false);   
        }
        
    }

    /// <summary>
    /// Change the character shirt
    /// </summary>
    /// <param name="shirtId">Shirt identifier.</param>
    public void ChangeShirt(string shirtId)
    {
        // Gowns and the swimsuit are hidden for every id, even one that matches no shirt. Pants
        // and skirts are left as they are, since a shirt is worn with them.
        gownMesh[0].gameObject.SetActive(false);
        gownMesh[1].gameObject.SetActive(false);
        gownMesh[2].gameObject.SetActive(false);
        swimsuitMesh.gameObject.SetActive(false);
        if (shirtId.Contains("shirt_01"))
        {
            shirtMesh[0].sharedMaterial = Resources.Load<Material>("Dresses/Shirts/Materials/"+shirtId);
            shirtMesh[0].gameObject.SetActive(true);
            shirtMesh[1].gameObject.SetActive(false);
            _currentChangedObject = shirtMesh[0].gameObject;
        }
        else if (shirtId.Contains("shirt_02"))
        {
            shirtMesh[1].sharedMaterial = Resources.Load<Material>("Dresses/Shirts/Materials/"+shirtId);
            shirtMesh[0].gameObject.SetActive(false);
            shirtMesh[1].gameObject.SetActive(true);
            _currentChangedObject = shirtMesh[1].gameObject;
        }
        else if (shirtId == string.Empty)
        {
            shirtMesh[0].gameObject.SetActive(false);
            shirtMesh[1].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Change the character swimsuit
    /// </summary>
    /// <param name="swimsuitId">Swimsuit identifier.</param>
    public void ChangeSwimsuit(string swimsuitId)
    {
        // Every gown, both shirts and the pants are hidden; skirts are not touched here. The "N"
        // skin variant is applied by ChangeDress, not by this method, so calling it directly
        // leaves the skin unchanged.
        gownMesh[0].gameObject.SetActive(false);
        gownMesh[1].gameObject.SetActive(false);
        gownMesh[2].gameObject.SetActive(false);
        shirtMesh[0].gameObject.SetActive(false);
        shirtMesh[1].gameObject.SetActive(false);
        pantsMesh.gameObject.SetActive(false);
        swimsuitMesh.gameObject.SetActive(true);
        // There is no id check. The whole id names the material, and the swimsuit is recorded as
        // the item for hue shifting.
        swimsuitMesh.sharedMaterial = Resources.Load<Material>("Dresses/SwimSuits/Materials/" + swimsuitId);
        _currentChangedObject = swimsuitMesh.gameObject;
    }

    /// <summary>
    /// Change the character skirt
    /// </summary>
    /// <param name="skirtId">Skirt identifier.</param>
    public void ChangeSkirt(string skirtId)
    {
        // A non-empty id hides the gowns and pants even when it matches neither skirt, in which
        // case no skirt becomes visible.
        if (skirtId != string.Empty)
        {
            gownMesh[0].gameObject.SetActive(false);
            gownMesh[1].gameObject.SetActive(false);
            gownMesh[2].gameObject.SetActive(false);
            pantsMesh.gameObject.SetActive(false);
            if (skirtId.Contains("skirt_01"))
            {
                skirtMesh[0].sharedMaterial = Resources.Load<Material>("Dresses/Skirts/Materials/"+skirtId);
                skirtMesh[0].gameObject.SetActive(true);
                skirtMesh[1].gameObject.SetActive(false);  
                _currentChangedObject = skirtMesh[0].gameObject;
            }
            else if (skirtId.Contains("skirt_02"))
            {
                skirtMesh[1].sharedMaterial = Resources.Load<Material>("Dresses/Skirts/Materials/"+skirtId);
                skirtMesh[0].gameObject.SetActive(false);
                skirtMesh[1].gameObject.SetActive(true); 
                _currentChangedObject = skirtMesh[1].gameObject;
            }
        }
        else if (skirtId == string.Empty)
        {
            // Reached only for an empty id. It hides both skirts but leaves the gowns and pants as
            // they were.
            skirtMesh[0].gameObject.SetActive(false);
            skirtMesh[1].gameObject.SetActive(false);  
        }

    }

    /// <summary>
    /// Change the character pants
    /// </summary>
    /// <param name="pantId">Pant identifier.</param>
    public void ChangePants(string pantId)
    {
        // Pants replace gowns and skirts but leave shirts alone. This method does not set
        // _currentChangedObject, so the hue slider keeps acting on the previously changed item.
        if (pantId != string.Empty)
        {
            pantsMesh.gameObject.SetActive(true);
            gownMesh[0].gameObject.SetActive(false);
            gownMesh[1].gameObject.SetActive(false);
            gownMesh[2].gameObject.SetActive(false);
            skirtMesh[0].gameObject.SetActive(false);
            skirtMesh[1].gameObject.SetActive(false);
            pantsMesh.sharedMaterial = Resources.Load<Material>("Dresses/Pants/Materials/"+pantId);
        }
        else if (pantId == string.Empty)
        {
            pantsMesh.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Change the character hairs.
    /// </summary>
    /// <param name="hairsId">Hairs identifier.</param>
    public void ChangeHairs(string hairsId)
    {
        // The first hair style ignores hats and simply shows mesh 0. Styles 2 and 3 each choose
        // between their normal mesh and their hat-compatible mesh by whether any hat is active.
        if (hairsId.Contains("hairs_01"))
        {
            hairsMesh[0].sharedMaterial = Resources.Load<Material>("Hairs/Materials/"+hairsId);
            hairsMesh[0].gameObject.SetActive(true);
            hairsMesh[1].gameObject.SetActive(false);
            hairsMesh[2].gameObject.SetActive(false);
            hairsMesh[3].gameObject.SetActive(false);
            hairsMesh[4].gameObject.SetActive(false);
            _currentChangedObject = hairsMesh[0].gameObject;
        }
        else if (hairsId.Contains("hairs_02"))
        {
            // Hair meshes 3 and 4 are the hat-compatible versions of styles 2 and 3. With any hat
            // active, the alternate mesh is shown instead; the style's own mesh gets the material
            // too, so it shows the same colour when the hat comes off.
            if (!hatMesh[0].gameObject.activeInHierarchy &&
                !hatMesh[1].gameObject.activeInHierarchy &&
                 !hatMesh[2].gameObject.activeInHierarchy)
            {
                hairsMesh[1].sharedMaterial = Resources.Load<Material>("Hairs/Materials/"+hairsId);   
                hairsMesh[0].gameObject.SetActive(false);
                hairsMesh[1].gameObject.SetActive(true);
                hairsMesh[2].gameObject.SetActive(false);
                hairsMesh[3].gameObject.SetActive(false);
                hairsMesh[4].gameObject.SetActive(false);
                _currentChangedObject = hairsMesh[1].gameObject;
            }
            else
            {
                hairsMesh[1].sharedMaterial = Resources.Load<Material>("Hairs/Materials/"+hairsId);
                // Sharing one material keeps meshes 1 and 3 the same colour, so ChangeHat can
                // later switch between them by visibility alone, without reloading.
                hairsMesh[3].sharedMaterial = hairsMesh[1].sharedMaterial;
                hairsMesh[0].gameObject.SetActive(false);
                hairsMesh[1].gameObject.SetActive(false);
                hairsMesh[2].gameObject.SetActive(false);
                hairsMesh[3].gameObject.SetActive(true);
                hairsMesh[4].gameObject.SetActive(false);
                _currentChangedObject = hairsMesh[3].gameObject;
            }
        }
        else if (hairsId.Contains("hairs_03"))
        {
            // activeInHierarchy is also false when a hat's parent is inactive, so a hat under a
            // hidden parent counts as not worn here.
            if (!hatMesh[0].gameObject.activeInHierarchy &&
                !hatMesh[1].gameObject.activeInHierarchy &&
                !hatMesh[2].gameObject.activeInHierarchy)
            {
                hairsMesh[2].sharedMaterial = Resources.Load<Material>("Hairs/Materials/"+hairsId);   
                hairsMesh[0].gameObject.SetActive(false);
                hairsMesh[1].gameObject.SetActive(false);
                hairsMesh[2].gameObject.SetActive(true);
                hairsMesh[3].gameObject.SetActive(false);
                hairsMesh[4].gameObject.SetActive(false);
                _currentChangedObject = hairsMesh[2].gameObject;
            }
            else
            {
                hairsMesh[2].sharedMaterial = Resources.Load<Material>("Hairs/Materials/"+hairsId);
                // Same pairing as style 2, with mesh 2 and its hat-compatible mesh 4 sharing the
                // loaded material.
                hairsMesh[4].sharedMaterial = hairsMesh[2].sharedMaterial;
                hairsMesh[0].gameObject.SetActive(false);
                hairsMesh[1].gameObject.SetActive(false);
                hairsMesh[2].gameObject.SetActive(false);
                hairsMesh[3].gameObject.SetActive(false);
                hairsMesh[4].gameObject.SetActive(true);
                _currentChangedObject = hairsMesh[4].gameObject;
            }

        }
        else if (hairsId == string.Empty)
        {
            // An empty id falls back to the first style's mesh with whatever material it last had,
            // and leaves _currentChangedObject unchanged.
            hairsMesh[0].gameObject.SetActive(true);
            hairsMesh[1].gameObject.SetActive(false);
            hairsMesh[2].gameObject.SetActive(false);
            hairsMesh[3].gameObject.SetActive(false);
            hairsMesh[4].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Change the character bag.
    /// </summary>
    /// <param name="bagId">Bag identifier.</param>
    public void ChangeBag(string bagId)
    {
        // Bags follow the same three-way pattern but are never recorded in _currentChangedObject,
        // so ChangeItemHueShift cannot tint a bag directly after it is chosen.
        if (bagId.Contains("bag_01"))
        { 
            bagMesh[0].sharedMaterial = Resources.Load<Material>("Accessories/Materials/"+bagId); 
            bagMesh[0].gameObject.SetActive(true);
            bagMesh[1].gameObject.SetActive(false);
            bagMesh[2].gameObject.SetActive(false);    
        }
        else if (bagId.Contains("bag_02"))
        { 
            bagMesh[1].sharedMaterial = Resources.Load<Material>("Accessories/Materials/"+bagId); 
            bagMesh[0].gameObject.SetActive(false);
            bagMesh[1].gameObject.SetActive(true);
            bagMesh[2].gameObject.SetActive(false);    
        }
        else if (bagId.Contains("bag_03"))
        { 
            bagMesh[2].sharedMaterial = Resources.Load<Material>("Accessories/Materials/"+bagId); 
            bagMesh[0].gameObject.SetActive(false);
            bagMesh[1].gameObject.SetActive(false);
            bagMesh[2].gameObject.SetActive(true);    
        }
        else if (bagId == string.Empty)
        {
            bagMesh[0].gameObject.SetActive(false);
            bagMesh[1].gameObject.SetActive(false);
            bagMesh[2].gameObject.SetActive(false);    
        }
    }

    /// <summary>
    /// Change the character hat.
    /// </summary>
    /// <param name="hatId">Hat identifier.</param>
    public void ChangeHat(string hatId)
    {
        // Any non-empty id hides the crown, even one that matches no hat.
        if (hatId != string.Empty)
        {
            crownMesh.gameObject.SetActive(false);
            if (hatId.Contains("hat_01"))
            { 
                hatMesh[0].sharedMaterial = Resources.Load<Material>("Accessories/Materials/"+hatId); 
                hatMesh[0].gameObject.SetActive(true);
                hatMesh[1].gameObject.SetActive(false);
                hatMesh[2].gameObject.SetActive(false);
                // Only the visible hair style is swapped: style 2 on mesh 1 moves to mesh 3, and
                // style 3 on mesh 2 moves to mesh 4. The first style is left as it is.
                if(hairsMesh[1].gameObject.activeInHierarchy)
                {
                    hairsMesh[1].gameObject.SetActive(false);
                    hairsMesh[3].gameObject.SetActive(true);
                }
                else if(hairsMesh[2].gameObject.activeInHierarchy)
                {
                    hairsMesh[2].gameObject.SetActive(false);
                    hairsMesh[4].gameObject.SetActive(true);
                }
            }
            else if (hatId.Contains("hat_02"))
            { 
                hatMesh[1].sharedMaterial = Resources.Load<Material>("Accessories/Materials/"+hatId); 
                hatMesh[0].gameObject.SetActive(false);
                hatMesh[1].gameObject.SetActive(true);
                hatMesh[2].gameObject.SetActive(false);
                if(hairsMesh[1].gameObject.activeInHierarchy)
                {
                    hairsMesh[1].gameObject.SetActive(false);
                    hairsMesh[3].gameObject.SetActive(true);
                }
                else if(hairsMesh[2].gameObject.activeInHierarchy)
                {
                    hairsMesh[2].gameObject.SetActive(false);
                    hairsMesh[4].gameObject.SetActive(true);
                }
            }
            else if (hatId.Contains("hat_03"))
            { 
                hatMesh[2].sharedMaterial = Resources.Load<Material>("Accessories/Materials/"+hatId); 
                hatMesh[0].gameObject.SetActive(false);
                hatMesh[1].gameObject.SetActive(false);
                hatMesh[2].gameObject.SetActive(true);
                if(hairsMesh[1].gameObject.activeInHierarchy)
                {
                    hairsMesh[1].gameObject.SetActive(false);
                    hairsMesh[3].gameObject.SetActive(true);
                }
                else if(hairsMesh[2].gameObject.activeInHierarchy)
                {
                    hairsMesh[2].gameObject.SetActive(false);
                    hairsMesh[4].gameObject.SetActive(true);
                }
            }
        }
        else if (hatId == string.Empty)
        {
            // Removing the hat reverses the swap, returning mesh 3 to mesh 1 or mesh 4 to mesh 2.
            // The crown is not shown again here.
            hatMesh[0].gameObject.SetActive(false);
            hatMesh[1].gameObject.SetActive(false);
            hatMesh[2].gameObject.SetActive(false);
            if(hairsMesh[3].gameObject.activeInHierarchy)
            {
                hairsMesh[3].gameObject.SetActive(false);
                hairsMesh[1].gameObject.SetActive(true);
            }
            else if(hairsMesh[4].gameObject.activeInHierarchy)
            {
                hairsMesh[4].gameObject.SetActive(false);
                hairsMesh[2].gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Adjusts the main camera based on accessory being changed
    /// </summary>
    /// <param name="accessoryId">Accessory identifier.</param>
    public void ChangeAccessory(string accessoryId)
    {
        // Each accessory kind is changed, and the camera is aimed by passing "Face" or "Hands" to
        // ZoomAndLookAt. Hats and bags are not handled by this method.
        if (accessoryId.Contains("goggles_"))
        {
            ChangeGoggles(accessoryId);
            ZoomAndLookAt.Instance.SetTarget("Face");
        }
        else if (accessoryId.Contains("gloves_"))
        {
            ChangeGloves(accessoryId);
            ZoomAndLookAt.Instance.SetTarget("Hands");
        }
        else if (accessoryId.Contains("crown_"))
        {
            ChangeCrown(accessoryId);
            ZoomAndLookAt.Instance.SetTarget("Face");
        }
        else if (accessoryId.Contains("jewellery_"))
        {
            ChangeJewellery(accessoryId);
            ZoomAndLookAt.Instance.SetTarget("Face");
        }
        else if (accessoryId == string.Empty)
        {
            // An empty id clears all four accessories and leaves the camera target unchanged.
            // ChangeCrown with an empty id only hides the crown; it does not touch hats.
            ChangeGoggles(accessoryId);
            ChangeGloves(accessoryId);
            ChangeCrown(accessoryId);
            ChangeJewellery(accessoryId);
        }
    }

    /// <summary>
    /// Change the character goggle.
    /// </summary>
    /// <param name="gogglesId">Goggle identifier.</param>
    public void ChangeGoggles(string gogglesId)
    {
        // Goggles, gloves and jewellery each have one mesh. A non-empty id loads the material and
        // shows the mesh, an empty id hides it, and none of them records _currentChangedObject.
        if (gogglesId != string.Empty)
        {
            gogglesMesh.sharedMaterial = Resources.Load<Material>("Accessories/Materials/"+gogglesId); 
            gogglesMesh.gameObject.SetActive(true);
        }
        else
        {
            gogglesMesh.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Change the character crown.
    /// </summary>
    /// <param name="crownId">Crown identifier.</param>
    public void ChangeCrown(string crownId)
    {
        if (crownId != string.Empty)
        {
            // Crown and hats are mutually exclusive, and ChangeHat likewise hides the crown.
            // Taking the hat off also undoes the hat-compatible hair swap made by ChangeHat.
            ChangeHat(string.Empty);
            hatMesh[0].gameObject.SetActive(false);
            hatMesh[1].gameObject.SetActive(false);
            hatMesh[2].gameObject.SetActive(false);
            crownMesh.sharedMaterial = Resources.Load<Material>("Accessories/Materials/"+crownId); 
            crownMesh.gameObject.SetActive(true);
        }
        else
        {
            crownMesh.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Change the character gloves.
    /// </summary>
    /// <param name="glovesId">Gloves identifier.</param>
    public void ChangeGloves(string glovesId)
    {
        if (glovesId != string.Empty)
        {
            glovesMesh.sharedMaterial = Resources.Load<Material>("Accessories/Materials/"+glovesId);
            glovesMesh.gameObject.SetActive(true);
        }
        else
        {
            glovesMesh.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Change the character jewellery.
    /// </summary>
    /// <param name="jewelleryId">Jewellery identifier.</param>
    public void ChangeJewellery(string jewelleryId)
    {
        if (jewelleryId != string.Empty)
        {
            jewelleryMesh.sharedMaterial = Resources.Load<Material>("Accessories/Materials/"+jewelleryId);
            jewelleryMesh.gameObject.SetActive(true);
        }
        else
        {
            jewelleryMesh.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Change the character skin tone.
    /// </summary>
    /// <param name="skinId">Skin identifier.</param>
    public void ChangeSkinTone(string skinId)
    {
        // A name without "skin_" is ignored and the current skin stays, so the callers' adding or
        // stripping of "N" has no effect on a skin material named otherwise.
        if(skinId.Contains("skin_"))
        {
            skinMesh.sharedMaterial = Resources.Load<Material>("Skins/Materials/" + skinId);
        }
    }
    
    /// <summary>
    /// Changes the item hue shift.
    /// </summary>
    public void ChangeItemHueShift()
    {
        // Both an active progress bar and a recorded item are needed; if either is missing, the
        // call does nothing.
        if(UIProgressBar.current != null && _currentChangedObject != null)
        {
            // The bar value is scaled by 360, so a value of 0.25 writes 90 to "_HueShift". The
            // value is written to sharedMaterial, the material asset itself, so every renderer
            // using that material shows the new hue.
            _currentChangedObject.GetComponent<Renderer>().sharedMaterial.SetFloat("_HueShift",UIProgressBar.current.value*360f);
        }
        
    }

    /// <summary>
    /// Reverts the last worn item when user doesn't take the outfit in fitting room.
    /// </summary>
    /// <param name="originalOutfit">Original outfit.</param>
    public void RevertLastWornItem(OutFit originalOutfit)
    {
        // Bottoms go first and the dress after them, so a gown or swimsuit hides the pants or skirt
        // again and a swimsuit gets back the "N" skin variant that ChangeBottoms removes.
        ChangeBottoms(originalOutfit.bottomId);
        // An empty dress id reaches ChangeShirt through ChangeDress's last branch, which hides
        // every gown, the swimsuit and both shirts.
        ChangeDress(originalOutfit.dressId);
        ChangeShoes(originalOutfit.shoeId);
        // An empty hair id is skipped rather than passed on, so the current hair stays instead of
        // ChangeHairs falling back to the first style's mesh.
        if(originalOutfit.hairId!=string.Empty)
        {
            ChangeHairs(originalOutfit.hairId);
        }
        // The hat is set before the crown. When a non-empty id reaches ChangeCrown, it removes the
        // hat again, so the restored outfit ends with the crown rather than the hat.
        ChangeHat(originalOutfit.accessories.hatId);
        ChangeGoggles(originalOutfit.accessories.goggleId);
        ChangeCrown(originalOutfit.jewelry.ringId);
        ChangeGloves(originalOutfit.accessories.glovesId);
        ChangeJewellery(originalOutfit.jewelry.neckLaceId);
        ChangeBag(originalOutfit.accessories.bagId);
    }
}
