/*
 * Drives the closet through the SceneTest helpers and checks the results against GameManager's
 * item dictionaries, the tiles' lock objects, the Worn() text and the Outfit ids. Every test calls
 * Load, sometimes after PlayedBefore or with a coin count, then ToCloset. It then picks a list
 * with Category and taps tiles or remove buttons by name. Locked items go through TryOn and then
 * Yes or No, and Worn() snapshots from before and after show what the purchase popup keeps or puts
 * back. The later tests call OutfitProperties directly to check the hair, hat, crown and
 * swimsuit-skin rules on the meshes.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using State = GameManager.GameState;

/// <summary>Jobs 5-8: the closet lists, wearing, trying on and buying, the hue slider.</summary>
public class ClosetTests : SceneTest
{
    [Fact]
    public void EveryListBuildsItsTilesWithTheirLocksAndANewLevelResetsThem()
    {
        Load();
        ToCloset();
        // Each key is both a Category name and the prefix of its panel's name, so the "Gowns" list
        // is looked up as "GownsPanel".
        Dictionary<string, Dictionary<string, StandardItem>> lists = new Dictionary<string, Dictionary<string, StandardItem>>
        {
            { "Gowns", GM.gownsDictionary }, { "Shirts", GM.shirtsDictionary }, { "Skirts", GM.skirtsDictionary },
            { "Pants", GM.pantsDictionary }, { "Hairs", GM.hairsDictionary }, { "Shoes", GM.shoesDictionary }, { "Bags", GM.bagsDictionary },
            { "Hats", GM.hatsDictionary }, { "Accessories", GM.accessoriesDictionary }, { "SwimSuits", GM.swimsuitsDictionary }
        };
        foreach (KeyValuePair<string, Dictionary<string, StandardItem>> list in lists)
        {
            Category(list.Key);
            GameObject panel = Scene.Find(list.Key + "Panel");
            Assert.True(panel.activeInHierarchy);
            int tiles = 0;
            // Children without an ItemsExtended are skipped and not counted. Each real tile's lock
            // object must be active exactly when its dictionary entry is locked.
            foreach (Transform child in panel.transform)
            {
                ItemsExtended tile = child.GetComponent<ItemsExtended>();
                if (tile == null)
                    continue;
                tiles++;
                Assert.Equal(list.Value[tile.id].isLocked, tile.lockObject.activeSelf);
            }
            // The tile count must equal the dictionary size, so a missing or doubled tile fails
            // here.
            Assert.Equal(list.Value.Count, tiles);
        }
        // Skins has no dictionary in the table, so its panel is checked only for its four
        // children. Switching to it must also have hidden the SwimSuits panel left open by the
        // loop.
        Category("Skins");
        Assert.Equal(4, Scene.Find("SkinsPanel").transform.childCount);
        Assert.False(Active("SwimSuitsPanel"));

        // After going back to level selection and starting Level1, the lists are expected to be
        // rebuilt from scratch: the skins panel hidden and empty, and the gowns panel active with
        // one child.
        MenuManager.Instance.PopMenuToState(State.LevelSelection);
        Level("Level1");
        Assert.True(Scene.Find("GownsPanel").activeSelf);
        Assert.False(Scene.Find("SkinsPanel").activeSelf);
        Assert.Equal(0, Scene.Find("SkinsPanel").transform.childCount);
        Assert.Equal(1, Scene.Find("GownsPanel").transform.childCount);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void OwnedItemsAreWornByTheirButtonsAndTakenOffByTheRemoveButtons()
    {
        PlayedBefore(1, 2);
        Load();
        ToCloset();
        // Each row holds a category, a tile name and the " Name=id" entry that Worn() must then
        // contain. These items are worn by a tap alone, with no Yes step.
        string[][] wear =
        {
            new[] { "Gowns", "01_DU_dress_long_coolindigo", "Gown1=gown_01_01" },
            new[] { "Shirts", "01_DU_shirt_dress_orangewhitedot", "Shirt1=shirt_01_01" },
            new[] { "Skirts", "01_DU_skirt_short_teapink", "Skirt1=skirt_01_01" },
            new[] { "Pants", "01_DU_pants_denim_coolblue", "Pants=pants_01" },
            new[] { "Hairs", "01_DU_hair_1_brown", "Hair1=hairs_01_01" },
            new[] { "Shoes", "06_DU_heels_purple", "Shoes2=shoe_02_01" },
            new[] { "Bags", "01_DU_acc_bag_yellow", "Bag1=bag_01_01" },
            new[] { "Hats", "04_DU_acc_cap_red", "Hat2=hat_02_01" },
            new[] { "Accessories", "10_DU_acc_glassess_shutterred", "Goggles=goggles_01_01" },
            new[] { "Skins", "skin_02_01", "Skin=skin_02_01" }
        };
        foreach (string[] item in wear)
        {
            Category(item[0]);
            Tap(item[1]);
            Assert.Contains(" " + item[2], Worn());
        }
        // The shirt was worn after the gown, and the pants after the skirt, so both earlier items
        // must be off. The ids confirm this: shirt_01_01 in the dress slot and pants_01 in the
        // bottom slot.
        Assert.DoesNotContain(" Gown", Worn());
        Assert.DoesNotContain(" Skirt", Worn());
        Assert.Equal("shirt_01_01 pants_01 shoe_02_01 hairs_01_01 bag_01_01 hat_02_01 goggles_01_01", string.Join(" ", Outfit.dressId,
            Outfit.bottomId, Outfit.shoeId, Outfit.hairId, Outfit.accessories.bagId, Outfit.accessories.hatId, Outfit.accessories.goggleId));

        // Each row holds a category, its remove button and the Worn() prefix that must be gone
        // after the tap.
        string[][] remove =
        {
            new[] { "Pants", "RemovePant", " Pants" }, new[] { "Shirts", "RemoveShirt", " Shirt" }, new[] { "Bags", "RemoveBag", " Bag" },
            new[] { "Hats", "RemoveHat", " Hat" }, new[] { "Accessories", "RemoveAccessory", " Goggles" }
        };
        foreach (string[] button in remove)
        {
            Category(button[0]);
            Tap(button[1]);
            Assert.DoesNotContain(button[2], Worn());
        }
        // The skirt and gown are worn again first, because the shirt and pants steps above had
        // already taken them off.
        Category("Skirts");
        Tap("01_DU_skirt_short_teapink");
        Tap("RemoveSkirt");
        Assert.DoesNotContain(" Skirt", Worn());
        Category("Gowns");
        Tap("01_DU_dress_long_coolindigo");
        Tap("RemoveGown");
        Assert.DoesNotContain(" Gown", Worn());
        // Removing the gown is expected to leave shirt_01_01 with pants_02 on, and RemoveHair to
        // keep hairs_01_01 on the mesh.
        Assert.Contains(" Shirt1=shirt_01_01 Pants=pants_02", Worn());
        Tap("RemoveHair");
        Assert.Contains(" Hair1=hairs_01_01", Worn());
        // The four trailing spaces are the four empty ids after pants_02 (hair, bag, hat and
        // goggles). So hairId is cleared even though the hair mesh still shows hairs_01_01.
        Assert.Equal("shirt_01_01 pants_02    ", string.Join(" ", Outfit.dressId, Outfit.bottomId, Outfit.hairId,
            Outfit.accessories.bagId, Outfit.accessories.hatId, Outfit.accessories.goggleId));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void ALockedItemIsPreviewedAskedAboutThenBoughtOrDeclined()
    {
        // Starts with 1000 coins, which matches the 900 expected after buying the sunnyday gown.
        Load(1000);
        ToCloset();

        // A locked tile is worn at once and Blocker is raised. The purchase popup only appears
        // after a delay, here covered by 0.3 seconds of Run, and Blocker is gone by then.
        Tap("02_DU_dress_long_sunnyday");
        Assert.Contains(" Gown1=gown_01_02", Worn());
        Assert.True(Active("Blocker"));
        Assert.Equal(State.Closet, Top);
        Run(0.3f);
        Assert.True(Shows("PurchaseConfirmation"));
        Assert.False(Active("Blocker"));
        Yes();
        Assert.Equal(State.Closet, Top);
        Assert.Equal(900, GM.availableCoins);
        // The purchase is saved immediately: the coins under PLAYER_COINS, and ownership as the
        // string "True" under Formal_gown_01_02.
        Assert.Equal(900, PlayerPrefs.GetInt("PLAYER_COINS"));
        Assert.Equal("True", PlayerPrefs.GetString("Formal_gown_01_02"));
        Assert.False(TileLocked("02_DU_dress_long_sunnyday"));
        Assert.Equal("gown_01_02", Outfit.dressId);

        // Declining puts back the gown worn before the try-on (gown_01_02, just bought), keeps the
        // coins and leaves the tile locked.
        TryOn("Gowns", "03_DU_dress_long_yellow");
        Assert.Contains(" Gown1=gown_01_03", Worn());
        No();
        Assert.Equal(State.Closet, Top);
        Assert.Contains(" Gown1=gown_01_02", Worn());
        Assert.Equal(900, GM.availableCoins);
        Assert.True(TileLocked("03_DU_dress_long_yellow"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void AnItemBoughtInOneRunIsStillOwnedInTheNext()
    {
        // With exactly 100 coins the purchase leaves 0.
        Load(100);
        ToCloset();
        TryOn("Gowns", "02_DU_dress_long_sunnyday");
        Yes();

        Restart();
        ToCloset();
        // After Restart the tile must already be unlocked, and tapping it must wear the gown
        // without raising the popup.
        Assert.False(TileLocked("02_DU_dress_long_sunnyday"));
        Tap("02_DU_dress_long_sunnyday");
        Run(0.3f);
        Assert.False(Active("PopUpPanel"));
        Assert.Contains(" Gown1=gown_01_02", Worn());
        Assert.Equal(0, GM.availableCoins);
    }

    [Fact]
    public void TheHueSliderTintsTheLastChangedItem()
    {
        Load();
        ToCloset();
        UIProgressBar hue = Scene.Find<UIProgressBar>("HueSlider");

        // The slider value maps to degrees of hue shift: 0.25 gives 90 and 0.5 gives 180. The gown
        // keeps the shift set while it was the last item changed, and the second value goes only
        // to the shoes.
        Tap("01_DU_dress_long_coolindigo");
        hue.value = 0.25f;
        Category("Shoes");
        Tap("06_DU_heels_purple");
        hue.value = 0.5f;

        Assert.Equal(90f, OutfitProperties.Instance.gownMesh[0].sharedMaterial.GetFloat("_HueShift"));
        Assert.Equal(180f, OutfitProperties.Instance.shoesMesh[1].sharedMaterial.GetFloat("_HueShift"));
    }

    // Purchases and try-ons.

    [Fact]
    public void APurchaseRefusedForCoinsLeavesEverythingAndOpensTheCoinStore()
    {
        // The default Load leaves 100 coins, which is not enough here, so Yes must open
        // InGameInApp instead of buying.
        Load();
        ToCloset();
        Tap("01_DU_dress_long_coolindigo");
        string before = Worn();

        TryOn("Gowns", "05_DU_dress_long_skyblue");
        Assert.Contains(" Gown2=gown_02_02", Worn());
        Yes();

        Assert.True(Shows("InGameInApp"));
        Assert.False(Active("PurchaseConfirmation"));
        Assert.Equal(100, GM.availableCoins);
        // The outfit must equal the snapshot from before the try-on, with the earlier dress id
        // back and temporaryGown cleared.
        Assert.Equal(before, Worn());
        Assert.True(TileLocked("05_DU_dress_long_skyblue"));
        Assert.True(GM.gownsDictionary["05_DU_dress_long_skyblue"].isLocked);
        Assert.Equal("gown_01_01", Outfit.dressId);
        Assert.Null(CharacterOutfit.Instance.temporaryGown);
    }

    [Fact]
    public void ADeclinedTryOnPutsBackEverySlot()
    {
        Load();
        ToCloset();
        Category("Skirts");
        Tap("01_DU_skirt_short_teapink");
        Category("Shoes");
        Tap("06_DU_heels_purple");
        Category("Hats");
        Tap("01_DU_acc_hat_hotpink");
        string before = Worn();
        // One locked item from each category. Every try-on must change the outfit, and every No
        // must restore the exact snapshot, which includes the worn skirt, heels and hat.
        string[][] tries =
        {
            new[] { "Gowns", "02_DU_dress_long_sunnyday" }, new[] { "Shirts", "02_DU_shirt_dress_strawberrypink" },
            new[] { "Pants", "03_DU_pants_denim_navyblue" }, new[] { "Shoes", "02_DU_heels_hotpink" }, new[] { "Hairs", "02_DU_hair_2_brown" },
            new[] { "Hats", "02_DU_acc_hat_purple" }, new[] { "Bags", "02_DU_acc_bag_lightpink" }, new[] { "Accessories", "01_DU_acc_crown_ruby" },
            new[] { "SwimSuits", "swimsuit_01_01" }
        };
        foreach (string[] item in tries)
        {
            TryOn(item[0], item[1]);
            Assert.NotEqual(before, Worn());
            No();
            Assert.Equal(before, Worn());
        }
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void ADeclinedTryOnPutsABoughtSwimsuitBackWithItsSkin()
    {
        Load(1000);
        ToCloset();
        TryOn("SwimSuits", "swimsuit_01_01");
        Yes();
        // The snapshot includes the bought swimsuit. The skin check below expects its N-suffixed
        // skin to come back as well after the declined shirt.
        string before = Worn();
        Assert.Contains(" SwimSuit=swimsuit_01_01", before);

        TryOn("Shirts", "02_DU_shirt_dress_strawberrypink");
        No();

        Assert.Equal(before, Worn());
        Assert.Equal("skin_01_01N", Skin);
    }

    [Fact]
    public void ADeclinedHatPutsTheWornCrownBack()
    {
        PlayedBefore(1, 1);
        Load();
        ToCloset();
        Category("Accessories");
        Tap("03_DU_acc_crown_bluestone");
        string before = Worn();
        Assert.Contains(" Crown=crown_01_03", before);

        // A hat try-on takes the worn crown off, and declining it must put the crown back
        // unchanged.
        TryOn("Hats", "02_DU_acc_hat_purple");
        Assert.DoesNotContain(" Crown", Worn());
        No();

        Assert.Equal(before, Worn());
    }

    // What the meshes show.

    [Fact]
    public void LongHairSwapsToItsHatVersionAndBack()
    {
        Load();
        ToCloset();
        OutfitProperties model = OutfitProperties.Instance;

        // With a hat on, hairs_02_01 is shown by Hair4 instead of Hair2. The order of ChangeHat
        // and ChangeHairs does not matter: hairs_03_01 put on after the hat still shows as Hair5.
        // An empty hat id brings the plain hair back.
        model.ChangeHairs("hairs_02_01");
        model.ChangeHat("hat_01_01");
        Assert.Contains(" Hair4", Worn());
        Assert.DoesNotContain(" Hair2", Worn());
        model.ChangeHat("");
        Assert.Contains(" Hair2=hairs_02_01", Worn());
        Assert.DoesNotContain(" Hair4", Worn());
        Assert.DoesNotContain(" Hat", Worn());

        model.ChangeHat("hat_03_01");
        model.ChangeHairs("hairs_03_01");
        Assert.Contains(" Hair5", Worn());
        Assert.DoesNotContain(" Hair3", Worn());
        model.ChangeHat("");
        Assert.Contains(" Hair3", Worn());
        Assert.DoesNotContain(" Hair5", Worn());

        model.ChangeHat("hat_02_01");
        model.ChangeHairs("hairs_02_01");
        Assert.Contains(" Hair4=hairs_02_01", Worn());
        // A crown takes the hat off the same way an empty hat id does, returning the hair to
        // Hair2.
        model.ChangeCrown("crown_01_01");
        Assert.Contains(" Hair2=hairs_02_01", Worn());
        Assert.DoesNotContain(" Hair4", Worn());
        Assert.DoesNotContain(" Hat", Worn());
    }

    [Fact]
    public void ASwimsuitAddsTheSkinSuffixOnceAndOtherClothesTakeItOff()
    {
        Load();
        ToCloset();
        OutfitProperties model = OutfitProperties.Instance;

        // Two swimsuits in a row must add the N only once, giving skin_01_01N rather than
        // skin_01_01NN. A gown, pants or ResetCharacter each bring back skin_01_01, and the last
        // two also remove the swimsuit.
        model.ChangeDress("swimsuit_01_01");
        model.ChangeDress("swimsuit_01_02");
        Assert.Equal("skin_01_01N", Skin);
        model.ChangeDress("gown_01_01");
        Assert.Equal("skin_01_01", Skin);
        model.ChangeDress("swimsuit_01_01");
        model.ChangeBottoms("pants_01");
        Assert.Equal("skin_01_01", Skin);
        Assert.DoesNotContain(" SwimSuit", Worn());
        model.ChangeDress("swimsuit_01_01");
        model.ResetCharacter();
        Assert.Equal("skin_01_01", Skin);
        Assert.DoesNotContain(" SwimSuit", Worn());
    }

    [Fact]
    public void TheHueSliderBeforeAnyChangeTintsNothing()
    {
        Load();
        ToCloset();

        // Moving the slider before any item was changed must not throw, and must leave the shirt's
        // hue shift at 0.
        Assert.Null(Record.Exception(() => Scene.Find<UIProgressBar>("HueSlider").value = 0.5f));
        Assert.Equal(0f, OutfitProperties.Instance.shirtMesh[0].sharedMaterial.GetFloat("_HueShift"));
    }
}
