/*
 * Dresses a character for a photoshoot by switching its clothing, hair and accessory renderers on
 * and off and giving each shown piece a material. Each Change method picks a slot by searching the
 * id for a fixed piece such as "gown_02", then copies the material from the same slot of the
 * OutfitProperties singleton. ChangeDress, ChangeBottoms and ChangeAccessory route a generic id to
 * the right Change method, and WearTheOutfit runs a whole outfit through them in a set order.
 * _currentChangedObject remembers the last piece shown so ChangeItemHueShift can recolour it from
 * the active progress bar.
 */
using UnityEngine;

public class PhotoshootOutfitProperties : MonoBehaviour
{
	//meshes
	public SkinnedMeshRenderer[] gownMesh;
	public SkinnedMeshRenderer[] shirtMesh;
	public SkinnedMeshRenderer swimsuitMesh;
	public SkinnedMeshRenderer [] skirtMesh;
	public SkinnedMeshRenderer  pantsMesh;
	/// <summary>
	/// Needs at least five entries: entries 3 and 4 replace entries 1 and 2 while any hat is
	/// active, and ChangeHat and ChangeHairs swap between each pair.
	/// </summary>
	public SkinnedMeshRenderer [] hairsMesh;
	public SkinnedMeshRenderer [] shoesMesh;
	public MeshRenderer[] bagMesh;
	public SkinnedMeshRenderer skinMesh;
	public SkinnedMeshRenderer glovesMesh;
	public MeshRenderer[] hatMesh;
	public MeshRenderer gogglesMesh;
	public MeshRenderer crownMesh;
	public SkinnedMeshRenderer jewelleryMesh;

	/// <summary>
	/// Set when a gown, shirt, skirt, swimsuit, shoe or hair is shown; pants, bags, hats,
	/// accessories and ResetCharacter leave it as it was, and ChangeItemHueShift reads it.
	/// </summary>
	public GameObject _currentChangedObject;
    #region Outfit customizations

    /// <summary>
    /// Restores the default look: everything off, the swimsuit included, then shirt 0, pants,
    /// hair 0 and shoe 0 back on with fixed materials from Resources.
    /// </summary>
    public void ResetCharacter()
    {
        // Upper bounds assume at least three gowns, shoes, hats, bags and hairs; a shorter inspector
        // array throws IndexOutOfRange.
        for (int i = 0; i < 3; i++)
        {
            gownMesh[i].gameObject.SetActive(false);
            shoesMesh[i].gameObject.SetActive(false);
            hatMesh[i].gameObject.SetActive(false);
            bagMesh[i].gameObject.SetActive(false);
            hairsMesh[i].gameObject.SetActive(false);
        }
        for (int j = 0; j < 2; j++)
        {
            shirtMesh[j].gameObject.SetActive(false);
            skirtMesh[j].gameObject.SetActive(false);
        }

        // Hair entries 3 and 4 lie past the three-step loop, so they are hidden here one by one.
        hairsMesh[3].gameObject.SetActive(false);
        hairsMesh[4].gameObject.SetActive(false);
        pantsMesh.gameObject.SetActive(false);
        swimsuitMesh.gameObject.SetActive(false);
       
        glovesMesh.gameObject.SetActive(false);
        crownMesh.gameObject.SetActive(false);
        jewelleryMesh.gameObject.SetActive(false);
        gogglesMesh.gameObject.SetActive(false);
        
        // The default pieces load fixed materials from Resources rather than copying from the
        // singleton; the skin material and _currentChangedObject are not touched by the reset.
        shirtMesh[0].gameObject.SetActive(true);
        shirtMesh[0].sharedMaterial = Resources.Load<Material>("Dresses/Shirts/Materials/shirt_01_01");
        pantsMesh.gameObject.SetActive(true);
        pantsMesh.sharedMaterial = Resources.Load<Material>("Dresses/Pants/Materials/pants_02");
        hairsMesh[0].gameObject.SetActive(true);
        hairsMesh[0].sharedMaterial = Resources.Load<Material>("Hairs/Materials/hairs_01_01");
        shoesMesh[0].gameObject.SetActive(true);
        shoesMesh[0].sharedMaterial = Resources.Load<Material>("Shoes/Materials/shoe_01_01");
    }
	
	/// <summary>
	/// A skin material name ending in "N" marks the swimsuit skin: gowns, shirts and unmatched ids
	/// strip the trailing N, and swimsuits add it.
	/// </summary>
	public void ChangeDress (string dressId) {
        if (dressId.Contains("gown_"))
        {
            ChangeGown(dressId);
            // The piece is changed before the skin so the skin step only depends on the dress
            // kind; for example a skin named "skin_02N" is passed on as "skin_02".
            if (skinMesh.sharedMaterial.name.EndsWith("N"))
            {             
                ChangeSkinTone(skinMesh.sharedMaterial.name.Substring(0, skinMesh.sharedMaterial.name.Length - 1));
            }
        }
        else if (dressId.Contains("shirt_"))
        {
            ChangeShirt(dressId);
            if (skinMesh.sharedMaterial.name.EndsWith("N"))
            {
                ChangeSkinTone(skinMesh.sharedMaterial.name.Substring(0, skinMesh.sharedMaterial.name.Length - 1));
            }
        }
        else if (dressId.Contains("swimsuit_"))
        {
            ChangeSwimsuit(dressId);
            // The EndsWith check stops a second N being added: "skin_02" becomes "skin_02N", but
            // "skin_02N" is left alone.
            if (!skinMesh.sharedMaterial.name.EndsWith("N"))
            {  
                ChangeSkinTone(skinMesh.sharedMaterial.name+"N");
            }
        }
        else
        {
            // Ids matching no dress kind, the empty id included, go to ChangeShirt, where an empty
            // id hides both shirts.
            ChangeShirt(dressId);
            if (skinMesh.sharedMaterial.name.EndsWith("N"))
            {
                ChangeSkinTone(skinMesh.sharedMaterial.name.Substring(0, skinMesh.sharedMaterial.name.Length - 1));
            }
        }
	}
    
    /// <summary>
    /// Unlike the other pieces, the swimsuit material is loaded from Resources by the id as a file
    /// name instead of being copied from the singleton; skirts are not hidden here.
    /// </summary>
    public void ChangeSwimsuit(string swimsuitId)
    {
        gownMesh[0].gameObject.SetActive(false);
        gownMesh[1].gameObject.SetActive(false);
        gownMesh[2].gameObject.SetActive(false);
        shirtMesh[0].gameObject.SetActive(false);
        shirtMesh[1].gameObject.SetActive(false);
        pantsMesh.gameObject.SetActive(false);
        swimsuitMesh.gameObject.SetActive(true);
        swimsuitMesh.sharedMaterial = Resources.Load<Material>("Dresses/SwimSuits/Materials/" + swimsuitId);
        _currentChangedObject = swimsuitMesh.gameObject;
        
    }

    /// <summary>
    /// Bottoms is the mother Function of Pants || Skirt
    /// </summary>
    public void ChangeBottoms(string bottomsId)
    {
        // Bottoms always strip the swimsuit N first; in WearTheOutfit the later ChangeDress call
        // may add it back.
        if (skinMesh.sharedMaterial.name.EndsWith("N"))
        {            
            ChangeSkinTone(skinMesh.sharedMaterial.name.Substring(0, skinMesh.sharedMaterial.name.Length - 1));
        }
        if (bottomsId.Contains("pants_"))
        {
            ChangePants(bottomsId);
        }
        else if (bottomsId.Contains("skirt_"))
        {
            ChangeSkirt(bottomsId);
        }       
        else
        {
            // Ids naming neither pants nor skirt fall through to ChangeSkirt, so an empty id hides
            // both skirts.
            ChangeSkirt(bottomsId);
        }
    }
   
	/// <summary>
	/// A gown replaces shirts, skirts, pants and the swimsuit, so those go off before one gown is
	/// chosen. An id matching no gown leaves every gown hidden.
	/// </summary>
	public void ChangeGown (string gownId) {
        pantsMesh.gameObject.SetActive(false);
        swimsuitMesh.gameObject.SetActive(false);
        foreach (var item in shirtMesh)
	    {
            item.gameObject.SetActive(false);
	    }
        foreach (var item in skirtMesh)
        {
            item.gameObject.SetActive(false);
        }
        if (gownId.Contains("gown_01"))
        {
            // Contains matches any id holding the fixed piece name, so "gown_02_01" selects slot
            // 1; the colour part of the id does not change which material is copied.
            gownMesh[0].sharedMaterial = Singleton<OutfitProperties>.Instance.gownMesh[0].sharedMaterial;
            gownMesh[0].gameObject.SetActive(true);
            gownMesh[1].gameObject.SetActive(false);
            gownMesh[2].gameObject.SetActive(false);
            _currentChangedObject = gownMesh[0].gameObject;
        }
        else if (gownId.Contains("gown_02"))
        {
            gownMesh[1].sharedMaterial = Singleton<OutfitProperties>.Instance.gownMesh[1].sharedMaterial;
            gownMesh[0].gameObject.SetActive(false);
            gownMesh[1].gameObject.SetActive(true);
            gownMesh[2].gameObject.SetActive(false);
            _currentChangedObject = gownMesh[1].gameObject;
        }
        else if (gownId.Contains("gown_03"))
        {
            gownMesh[2].sharedMaterial = Singleton<OutfitProperties>.Instance.gownMesh[2].sharedMaterial;
            gownMesh[0].gameObject.SetActive(false);
            gownMesh[1].gameObject.SetActive(false);
            gownMesh[2].gameObject.SetActive(true);
            _currentChangedObject = gownMesh[2].gameObject;
        }
	}
	
	public void ChangeShoes(string shoesId) {

        // There is no empty-id branch, so shoes can only be swapped, never hidden, through this
        // method; an unmatched id leaves the shoes as they were.
        if (shoesId.Contains("shoe_01"))
        {
            shoesMesh[0].sharedMaterial = Singleton<OutfitProperties>.Instance.shoesMesh[0].sharedMaterial;
            shoesMesh[0].gameObject.SetActive(true);
            shoesMesh[1].gameObject.SetActive(false);
            shoesMesh[2].gameObject.SetActive(false);
            _currentChangedObject = shoesMesh[0].gameObject;
        }
        else if (shoesId.Contains("shoe_02"))
        {
            shoesMesh[1].sharedMaterial = Singleton<OutfitProperties>.Instance.shoesMesh[1].sharedMaterial;
            shoesMesh[0].gameObject.SetActive(false);
            shoesMesh[1].gameObject.SetActive(true);
            shoesMesh[2].gameObject.SetActive(false);
            _currentChangedObject = shoesMesh[1].gameObject;
        }
        else if (shoesId.Contains("shoe_03"))
        {
            shoesMesh[2].sharedMaterial = Singleton<OutfitProperties>.Instance.shoesMesh[2].sharedMaterial;
            shoesMesh[0].gameObject.SetActive(false);
            shoesMesh[1].gameObject.SetActive(false);
            shoesMesh[2].gameObject.SetActive(true);
            _currentChangedObject = shoesMesh[2].gameObject;
        }
	}
	
	public void ChangeShirt (string shirtId) {
        // A shirt hides gowns and the swimsuit but keeps any skirt or pants already shown.
        gownMesh[0].gameObject.SetActive(false);
        gownMesh[1].gameObject.SetActive(false);
        gownMesh[2].gameObject.SetActive(false);
        swimsuitMesh.gameObject.SetActive(false);
        if (shirtId.Contains("shirt_01"))
        {
            shirtMesh[0].sharedMaterial = Singleton<OutfitProperties>.Instance.shirtMesh[0].sharedMaterial;
            shirtMesh[0].gameObject.SetActive(true);
            shirtMesh[1].gameObject.SetActive(false);
            _currentChangedObject = shirtMesh[0].gameObject;
        }
        else if (shirtId.Contains("shirt_02"))
        {
            shirtMesh[1].sharedMaterial = Singleton<OutfitProperties>.Instance.shirtMesh[1].sharedMaterial;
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
	
	public void ChangeSkirt (string skirtId) {
        // Any non-empty id hides gowns and pants even if it names no skirt, in which case the
        // skirts keep their current state.
        if (skirtId != string.Empty)
        {
            gownMesh[0].gameObject.SetActive(false);
            gownMesh[1].gameObject.SetActive(false);
            gownMesh[2].gameObject.SetActive(false);
            pantsMesh.gameObject.SetActive(false);

            if (skirtId.Contains("skirt_01"))
            {
                skirtMesh[0].sharedMaterial = Singleton<OutfitProperties>.Instance.skirtMesh[0].sharedMaterial;
                skirtMesh[0].gameObject.SetActive(true);
                skirtMesh[1].gameObject.SetActive(false);
                _currentChangedObject = skirtMesh[0].gameObject;

            }
            else if (skirtId.Contains("skirt_02"))
            {
                skirtMesh[1].sharedMaterial = Singleton<OutfitProperties>.Instance.skirtMesh[1].sharedMaterial;
                skirtMesh[0].gameObject.SetActive(false);
                skirtMesh[1].gameObject.SetActive(true);
                _currentChangedObject = skirtMesh[1].gameObject;
            }
        }
        else if (skirtId == string.Empty)
        {
            skirtMesh[0].gameObject.SetActive(false);
            skirtMesh[1].gameObject.SetActive(false);
        }
	}
	
	public void ChangePants (string pantId) {
        // There is a single pants mesh, so any non-empty id shows it with the singleton's pants
        // material; an empty id changes nothing.
        if (pantId != string.Empty)
        {
            pantsMesh.gameObject.SetActive(true);
            gownMesh[0].gameObject.SetActive(false);
            gownMesh[1].gameObject.SetActive(false);
            gownMesh[2].gameObject.SetActive(false);
            skirtMesh[0].gameObject.SetActive(false);
            skirtMesh[1].gameObject.SetActive(false);
            pantsMesh.sharedMaterial = Singleton<OutfitProperties>.Instance.pantsMesh.sharedMaterial;
        }
    }

    public void ChangeHairs (string hairsId) {
        // Hair 01 is shown whether or not a hat is on, while 02 and 03 pick their hat variant when
        // a hat is active.
        if (hairsId.Contains("hairs_01"))
        {
            hairsMesh[0].sharedMaterial = Singleton<OutfitProperties>.Instance.hairsMesh[0].sharedMaterial;
            hairsMesh[0].gameObject.SetActive(true);
            hairsMesh[1].gameObject.SetActive(false);
            hairsMesh[2].gameObject.SetActive(false);
            hairsMesh[3].gameObject.SetActive(false);
            hairsMesh[4].gameObject.SetActive(false);
            _currentChangedObject = hairsMesh[0].gameObject;
        }
        else if (hairsId.Contains("hairs_02"))
        {
            // With a hat active, "hairs_02" shows entry 3 instead of entry 1; the variant keeps
            // whatever material it already has.
            if (!hatMesh[0].gameObject.activeInHierarchy && !hatMesh[1].gameObject.activeInHierarchy && !hatMesh[2].gameObject.activeInHierarchy)
            {
                hairsMesh[1].sharedMaterial = Singleton<OutfitProperties>.Instance.hairsMesh[1].sharedMaterial;
                hairsMesh[0].gameObject.SetActive(false);
                hairsMesh[1].gameObject.SetActive(true);
                hairsMesh[2].gameObject.SetActive(false);
                hairsMesh[3].gameObject.SetActive(false);
                hairsMesh[4].gameObject.SetActive(false);
                _currentChangedObject = hairsMesh[1].gameObject;
            }
            else
            {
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
            if (!hatMesh[0].gameObject.activeInHierarchy && !hatMesh[1].gameObject.activeInHierarchy && !hatMesh[2].gameObject.activeInHierarchy)
            {
                hairsMesh[2].sharedMaterial = Singleton<OutfitProperties>.Instance.hairsMesh[2].sharedMaterial;
                hairsMesh[0].gameObject.SetActive(false);
                hairsMesh[1].gameObject.SetActive(false);
                hairsMesh[2].gameObject.SetActive(true);
                hairsMesh[3].gameObject.SetActive(false);
                hairsMesh[4].gameObject.SetActive(false);
                _currentChangedObject = hairsMesh[2].gameObject;
            }
            else
            {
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
            hairsMesh[0].gameObject.SetActive(true);
            hairsMesh[1].gameObject.SetActive(false);
            hairsMesh[2].gameObject.SetActive(false);
            hairsMesh[3].gameObject.SetActive(false);
            hairsMesh[4].gameObject.SetActive(false);
        }
	}
	
	/// <summary>
	/// Requires at least three bags, as ResetCharacter clears three.
	/// </summary>
	public void ChangeBag (string bagId) {
        // Bags do not update _currentChangedObject, so a following hue shift still targets the
        // previous piece.
        if (bagId.Contains("bag_01"))
        {
            bagMesh[0].sharedMaterial = Singleton<OutfitProperties>.Instance.bagMesh[0].sharedMaterial;
            bagMesh[0].gameObject.SetActive(true);
            bagMesh[1].gameObject.SetActive(false);
            bagMesh[2].gameObject.SetActive(false);
        }
        else if (bagId.Contains("bag_02"))
        {
            bagMesh[1].sharedMaterial = Singleton<OutfitProperties>.Instance.bagMesh[1].sharedMaterial;
            bagMesh[0].gameObject.SetActive(false);
            bagMesh[1].gameObject.SetActive(true);
            bagMesh[2].gameObject.SetActive(false);
        }
        else if (bagId.Contains("bag_03"))
        {
            bagMesh[2].sharedMaterial = Singleton<OutfitProperties>.Instance.bagMesh[2].sharedMaterial;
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
	
	public void ChangeHat (string hatId) {
       
        if (hatId != string.Empty)
        {
            // A hat and the crown are never shown together: a hat hides the crown here and
            // ChangeCrown hides every hat.
            crownMesh.gameObject.SetActive(false);
            if (hatId.Contains("hat_01"))
            {
                hatMesh[0].sharedMaterial = Singleton<OutfitProperties>.Instance.hatMesh[0].sharedMaterial;
                hatMesh[0].gameObject.SetActive(true);
                hatMesh[1].gameObject.SetActive(false);
                hatMesh[2].gameObject.SetActive(false);
                // If hair entry 1 or 2 is showing, it is swapped for its hat variant, 3 or 4, so
                // the hair fits under the hat.
                if (hairsMesh[1].gameObject.activeInHierarchy)
                {
                    hairsMesh[1].gameObject.SetActive(false);
                    hairsMesh[3].gameObject.SetActive(true);
                }
                else if (hairsMesh[2].gameObject.activeInHierarchy)
                {
                    hairsMesh[2].gameObject.SetActive(false);
                    hairsMesh[4].gameObject.SetActive(true);
                }

            }
            else if (hatId.Contains("hat_02"))
            {
                hatMesh[1].sharedMaterial = Singleton<OutfitProperties>.Instance.hatMesh[1].sharedMaterial;
                hatMesh[0].gameObject.SetActive(false);
                hatMesh[1].gameObject.SetActive(true);
                hatMesh[2].gameObject.SetActive(false);

                if (hairsMesh[1].gameObject.activeInHierarchy)
                {
                    hairsMesh[1].gameObject.SetActive(false);
                    hairsMesh[3].gameObject.SetActive(true);
                }
                else if (hairsMesh[2].gameObject.activeInHierarchy)
                {
                    hairsMesh[2].gameObject.SetActive(false);
                    hairsMesh[4].gameObject.SetActive(true);
                }

            }
            else if (hatId.Contains("hat_03"))
            {
                hatMesh[2].sharedMaterial = Singleton<OutfitProperties>.Instance.hatMesh[2].sharedMaterial;
                hatMesh[0].gameObject.SetActive(false);
                hatMesh[1].gameObject.SetActive(false);
                hatMesh[2].gameObject.SetActive(true);
                if (hairsMesh[1].gameObject.activeInHierarchy)
                {
                    hairsMesh[1].gameObject.SetActive(false);
                    hairsMesh[3].gameObject.SetActive(true);
                }
                else if (hairsMesh[2].gameObject.activeInHierarchy)
                {
                    hairsMesh[2].gameObject.SetActive(false);
                    hairsMesh[4].gameObject.SetActive(true);
                }

            }
        }
        else if (hatId == string.Empty)
        {
            // Removing the hat reverses the swap, turning variant 3 back into entry 1 and variant
            // 4 into entry 2.
            hatMesh[0].gameObject.SetActive(false);
            hatMesh[1].gameObject.SetActive(false);
            hatMesh[2].gameObject.SetActive(false);
            if (hairsMesh[3].gameObject.activeInHierarchy)
            {
                hairsMesh[3].gameObject.SetActive(false);
                hairsMesh[1].gameObject.SetActive(true);
            }
            else if (hairsMesh[4].gameObject.activeInHierarchy)
            {
                hairsMesh[4].gameObject.SetActive(false);
                hairsMesh[2].gameObject.SetActive(true);
            }

        }
	}
	
    public void ChangeAccessory(string accessoryId)
    {
        // The piece is changed first, then ZoomAndLookAt aims at "Face" or "Hands"; an id matching
        // no accessory kind changes nothing and moves no camera.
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
    }

	public void ChangeGoggles (string gogglesId) {
        // An empty id leaves the goggles as they were; among the methods here only ResetCharacter
        // hides them, and the same holds for gloves and jewellery.
        if (gogglesId != string.Empty)
        {
            gogglesMesh.sharedMaterial = Singleton<OutfitProperties>.Instance.gogglesMesh.sharedMaterial;
            gogglesMesh.gameObject.SetActive(true);
        }
	}
	
	public void ChangeCrown (string crownId) {
        if (crownId != string.Empty)
        {
            // Hats are hidden without swapping hair variants 3 and 4 back to entries 1 and 2.
            hatMesh[0].gameObject.SetActive(false);
            hatMesh[1].gameObject.SetActive(false);
            hatMesh[2].gameObject.SetActive(false);
            crownMesh.sharedMaterial = Singleton<OutfitProperties>.Instance.crownMesh.sharedMaterial;
            crownMesh.gameObject.SetActive(true);
        }
    }

	public void ChangeGloves (string glovesId) {
        if (glovesId != string.Empty)
        {
            glovesMesh.sharedMaterial = Singleton<OutfitProperties>.Instance.glovesMesh.sharedMaterial;
            glovesMesh.gameObject.SetActive(true);
        }
	}
	
	public void ChangeJewellery (string jewelleryId) {
        if (jewelleryId != string.Empty)
        {
            jewelleryMesh.sharedMaterial = Singleton<OutfitProperties>.Instance.jewelleryMesh.sharedMaterial;
            jewelleryMesh.gameObject.SetActive(true);
        }

	}

	public void  ChangeSkinTone(string skinId)
	{
        // The skin always takes the singleton's current skin material.
        skinMesh.sharedMaterial = Singleton<OutfitProperties>.Instance.skinMesh.sharedMaterial;
	}

    public void ChangeItemHueShift()
    {
        // Does nothing unless a progress bar is currently active; otherwise _currentChangedObject
        // must already be set by an earlier change.
        if (UIProgressBar.current != null)
        {
            // The bar value is scaled to degrees, so 0.25 gives a 90 hue shift; writing to
            // sharedMaterial changes every renderer that uses that material, the singleton's
            // source included.
            _currentChangedObject.GetComponent<Renderer>().sharedMaterial.SetFloat("_HueShift", UIProgressBar.current.value * 360f);           
        }
    } 

	#endregion
	/// <summary>
	/// Order matters: the dress runs after the bottoms so a gown or swimsuit hides them, and the hat
	/// runs after hair so the hat-safe hair swap applies. Skin tone is set last, overwriting the
	/// tone chosen during the bottoms and dress step.
	/// </summary>
	public void WearTheOutfit(OutFit originalOutfit)
	{
		ChangeBottoms(originalOutfit.bottomId);
		ChangeDress(originalOutfit.dressId);
		ChangeShoes(originalOutfit.shoeId);
		// Empty hair ids are skipped because ChangeHairs would force the first hair, replacing the
		// current one.
		if(originalOutfit.hairId != string.Empty)
			ChangeHairs(originalOutfit.hairId);
		ChangeHat(originalOutfit.accessories.hatId);
		// Empty ids here leave goggles, crown, gloves and jewellery as they were, so pieces from
		// an earlier outfit stay unless ResetCharacter ran first.
		ChangeGoggles(originalOutfit.accessories.goggleId);
		ChangeCrown(originalOutfit.jewelry.ringId);
		ChangeGloves(originalOutfit.accessories.glovesId);
		ChangeJewellery (originalOutfit.jewelry.neckLaceId);
		ChangeBag(originalOutfit.accessories.bagId);
		ChangeSkinTone(originalOutfit.skinToneId);
	}
}
