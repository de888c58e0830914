/*
 * Builds the game's item catalogues from literal values: each get...Data method creates a new
 * string-keyed Dictionary and fills it with new StandardItem entries. Because nothing is cached,
 * each call returns fresh objects, and a caller can change one result without affecting later
 * calls. Some entries take their final constructor argument from ValidateItem, which reads a
 * PlayerPrefs string built from two of that entry's own arguments. These are the locked closet
 * categories, the events and the later characters, and their PlayerPrefs values are read again on
 * every call. The clothing lists pass that argument as a literal, and the class holds no fields,
 * so the methods can be called in any order.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Stateless holder of catalogue builders; PlayerPrefs is the only outside state it reads, and only
/// through ValidateItem.
/// </summary>
public static class DataProvider
{

    //Items For Lock
    public static Dictionary<string, StandardItem> getLockedClosetItemsData(){

        // These keys are the category names, not the first constructor argument ("1" to "5"), so
        // callers look entries up by category. Dictionary.Add throws ArgumentException on a
        // repeated key, so each key in a method must stay unique.
        Dictionary<string, StandardItem> tempItems = new Dictionary<string, StandardItem>();

        // ValidateItem joins the level name and category with an underscore and reads that
        // PlayerPrefs key, "Level2_HAIRSTYLES" here. If it holds "True", the last argument is
        // false; otherwise it is true.
        tempItems.Add("HAIRSTYLES", new StandardItem("1", "Level2", "HAIRSTYLES", true, false, 0, 0, 0,DataProvider.ValidateItem("Level2","HAIRSTYLES")));        
        // The level names Level2 to Level6 used here also appear as keys in getEventsData, one
        // level per closet category.
        tempItems.Add("TOPSBOTTOMS", new StandardItem("2", "Level3", "TOPSBOTTOMS", true, false, 0, 0, 0,DataProvider.ValidateItem("Level3","TOPSBOTTOMS")));

        tempItems.Add("HATS", new StandardItem("3", "Level4", "HATS", true, false, 0, 0, 0,DataProvider.ValidateItem("Level4","HATS")));        
        tempItems.Add("BAGS", new StandardItem("4", "Level5", "BAGS", true, false, 0, 0, 0,DataProvider.ValidateItem("Level5","BAGS")));        
        tempItems.Add("ACCESSORIES", new StandardItem("5", "Level6", "ACCESSORIES", true, false, 0, 0, 0,DataProvider.ValidateItem("Level6","ACCESSORIES")));        

        return tempItems;
    }

    //Items
    public static Dictionary<string, StandardItem> getGownsData(){

        // Each key equals the first constructor argument, so an entry can be found by the same id
        // it carries.
        Dictionary<string, StandardItem> tempItems = new Dictionary<string, StandardItem>();

        // The first gown is the only one here with false as its fourth argument; it also has 0 as
        // its eighth and false as its last argument, while every other gown passes true for both
        // the fourth and last.
        tempItems.Add("01_DU_dress_long_coolindigo", new StandardItem("01_DU_dress_long_coolindigo", "Formal", "gown_01_01", false, false, 15, 5, 0,false));
        // The last argument is a constant true on these items; the StandardItem constructor reads
        // their saved unlocked state back from PlayerPrefs (ValidateItem on category and image name).
        tempItems.Add("02_DU_dress_long_sunnyday", new StandardItem("02_DU_dress_long_sunnyday", "Formal", "gown_01_02", true, false, 20, 8, 100,true));
        // From here the eighth argument climbs in steps: 100, 200, 300, 400 for the first Formal
        // gowns.
        tempItems.Add("03_DU_dress_long_yellow", new StandardItem("03_DU_dress_long_yellow", "Formal", "gown_01_03", true, false, 25, 10, 200,true));
        tempItems.Add("04_DU_dress_long_sparklingred", new StandardItem("04_DU_dress_long_sparklingred", "Formal", "gown_02_01", true, false, 25, 13, 300,true));
        tempItems.Add("05_DU_dress_long_skyblue", new StandardItem("05_DU_dress_long_skyblue", "Formal", "gown_02_02", true, false, 30, 16, 400,true));
        // The two Casual gowns swap the pattern of the Formal ones, with a small sixth argument
        // (5, 8, 10) and a larger seventh (15, 30, 50).
        tempItems.Add("06_DU_dress_short_blackdots", new StandardItem("06_DU_dress_short_blackdots", "Casual", "gown_02_03", true, false, 5, 15, 100,true));
        tempItems.Add("07_DU_dress_short_peachwine", new StandardItem("07_DU_dress_short_peachwine", "Casual", "gown_03_01", true, false, 8, 30, 200,true));
        tempItems.Add("08_DU_dress_short_blackgold", new StandardItem("08_DU_dress_short_blackgold", "Casual", "gown_03_02", true, false, 10, 50, 500,true));
        tempItems.Add("09_DU_dress_long_freshindigo", new StandardItem("09_DU_dress_long_freshindigo", "Formal", "gown_03_03", true, false, 35, 20, 500,true));
        tempItems.Add("10_DU_dress_long_rosepink", new StandardItem("10_DU_dress_long_rosepink", "Formal", "gown_03_04", true, false, 40, 25, 600,true));

        return tempItems;
    }
    
    //Items
    public static Dictionary<string, StandardItem> getShirtsData(){
        
        // The shirt list follows the gown layout: the key repeats the id, and only the first entry
        // is built with false fourth and last arguments.
        Dictionary<string, StandardItem> tempItems = new Dictionary<string, StandardItem>();

        // This starting shirt has 0 as its eighth argument, matching the first entry of the other
        // clothing lists.
        tempItems.Add("01_DU_shirt_dress_orangewhitedot", new StandardItem("01_DU_shirt_dress_orangewhitedot", "Casual", "shirt_01_01", false, false, 5, 15, 0, false));
        tempItems.Add("02_DU_shirt_dress_strawberrypink", new StandardItem("02_DU_shirt_dress_strawberrypink", "Casual", "shirt_01_02", true, false, 8, 20, 100, true));
        tempItems.Add("03_DU_shirt_dress_cheetahprint", new StandardItem("03_DU_shirt_dress_cheetahprint", "Casual", "shirt_01_03", true, false, 10, 25, 200, true));
        tempItems.Add("04_DU_shirt_dress_blacknwhite", new StandardItem("04_DU_shirt_dress_blacknwhite", "Casual", "shirt_02_01", true, false, 12, 30, 250, true));
        tempItems.Add("05_DU_shirt_dress_offwhite", new StandardItem("05_DU_shirt_dress_offwhite", "Casual", "shirt_02_02", true, false, 15, 40, 300, true));
        tempItems.Add("06_DU_shirt_dress_royalblue", new StandardItem("06_DU_shirt_dress_royalblue", "Casual", "shirt_02_03", true, false, 18, 50, 400, true));
        // Entries 07 to 09 use image names shirt_01_04 to shirt_01_06, after the shirt_02 group,
        // so insertion order does not follow image-name order.
        tempItems.Add("07_DU_shirt_dress_07", new StandardItem("07_DU_shirt_dress_07", "Casual", "shirt_01_04", true, false, 21, 60, 450, true));
        tempItems.Add("08_DU_shirt_dress_08", new StandardItem("08_DU_shirt_dress_08", "Casual", "shirt_01_05", true, false, 24, 70, 500, true));
        tempItems.Add("09_DU_shirt_dress_09", new StandardItem("09_DU_shirt_dress_09", "Casual", "shirt_01_06", true, false, 27, 80, 600, true));

        return tempItems;
    }

    //Items
    public static Dictionary<string, StandardItem> getSwimSuitsData(){

        // Here the key, the id and the image name are the same string for each entry, and no
        // swimsuit has false as its fourth argument.
        Dictionary<string, StandardItem> tempItems = new Dictionary<string, StandardItem>();
        
        // The eighth argument starts at 300 and rises through 500, 1000, 1500, 2000, 2500 and
        // 3000.
        tempItems.Add("swimsuit_01_01", new StandardItem("swimsuit_01_01", "Casual", "swimsuit_01_01", true, false, 5, 15, 300, true));
        tempItems.Add("swimsuit_01_02", new StandardItem("swimsuit_01_02", "Casual", "swimsuit_01_02", true, false, 8, 20, 500, true));
        tempItems.Add("swimsuit_01_03", new StandardItem("swimsuit_01_03", "Casual", "swimsuit_01_03", true, false, 10, 25, 1000, true));
        tempItems.Add("swimsuit_01_04", new StandardItem("swimsuit_01_04", "Casual", "swimsuit_01_04", true, false, 15, 30, 1500, true));
        tempItems.Add("swimsuit_01_05", new StandardItem("swimsuit_01_05", "Casual", "swimsuit_01_05", true, false, 20, 40, 2000, true));
        tempItems.Add("swimsuit_01_06", new StandardItem("swimsuit_01_06", "Casual", "swimsuit_01_06", true, false, 25, 50, 2500, true));
        tempItems.Add("swimsuit_01_07", new StandardItem("swimsuit_01_07", "Casual", "swimsuit_01_07", true, false, 30, 60, 3000, true));
        // The last swimsuit ends the list with the largest values in it: 50, 70 and 5000.
        tempItems.Add("swimsuit_01_08", new StandardItem("swimsuit_01_08", "Casual", "swimsuit_01_08", true, false, 50, 70, 5000, true));
        
        return tempItems;
    }

    //Items
    public static Dictionary<string, StandardItem> getPantsData(){

        // Pants keys mix pants, shorts and capris ids, while the image names run in plain order
        // from pants_01 to pants_09.
        Dictionary<string, StandardItem> tempItems = new Dictionary<string, StandardItem>();
        
        // The list opens with two entries that both have 0 as their eighth and false as their last
        // argument.
        tempItems.Add("01_DU_pants_denim_coolblue", new StandardItem("01_DU_pants_denim_coolblue", "Casual", "pants_01", false, false, 5, 15, 0, false));
        // Unlike the first pants entry, this second one passes true as its fourth argument while
        // keeping the 0 and false of the first.
        tempItems.Add("02_DU_shorts_denim_ightblue", new StandardItem("02_DU_shorts_denim_ightblue", "Casual", "pants_02", true, false, 5, 15, 0, false));
        tempItems.Add("03_DU_pants_denim_navyblue", new StandardItem("03_DU_pants_denim_navyblue", "Casual", "pants_03", true, false, 8, 30, 100, true));
        // Entries 03 and 04 share the same three numbers, 8, 30 and 100.
        tempItems.Add("04_DU_shorts_denim_camouflagegreen", new StandardItem("04_DU_shorts_denim_camouflagegreen", "Casual", "pants_04", true, false, 8, 30, 100, true));
        tempItems.Add("05_DU_pants_denim_hotred", new StandardItem("05_DU_pants_denim_hotred", "Casual", "pants_05", true, false, 15, 50, 250, true));
        tempItems.Add("06_DU_shorts_denim_camalbrown", new StandardItem("06_DU_shorts_denim_camalbrown", "Casual", "pants_06", true, false, 10, 50, 200, true));
        tempItems.Add("07_DU_pants_denim_camouflagegreen", new StandardItem("07_DU_pants_denim_camouflagegreen", "Casual", "pants_07", true, false, 10, 40, 150, true));
        tempItems.Add("08_DU_capris_denim_desertbrown", new StandardItem("08_DU_capris_denim_desertbrown", "Casual", "pants_08", true, false, 10, 50, 200, true));
        tempItems.Add("09_DU_pants_denim_desertbrown", new StandardItem("09_DU_pants_denim_desertbrown", "Casual", "pants_09", true, false, 12, 45, 170, true));
        
        return tempItems;
    }

    //Items
    public static Dictionary<string, StandardItem> getSkirtsData(){

        // Skirts follow the same layout, split by image name into the skirt_01 and skirt_02
        // groups.
        Dictionary<string, StandardItem> tempItems = new Dictionary<string, StandardItem>();
        
        // Only this first skirt has false fourth and last arguments and 0 as its eighth.
        tempItems.Add("01_DU_skirt_short_teapink", new StandardItem("01_DU_skirt_short_teapink", "Casual", "skirt_01_01", false, false, 5, 15, 0, false));
        tempItems.Add("02_DU_skirt_short_violet", new StandardItem("02_DU_skirt_short_violet", "Casual", "skirt_01_02", true, false, 8, 20, 100, true));
        tempItems.Add("03_DU_skirt_short_peachpearl", new StandardItem("03_DU_skirt_short_peachpearl", "Casual", "skirt_01_03", true, false, 12, 25, 200, true));
        tempItems.Add("04_DU_skirt_mid_hotpink", new StandardItem("04_DU_skirt_mid_hotpink", "Casual", "skirt_02_01", true, false, 15, 30, 300, true));
        tempItems.Add("05_DU_skirt_mid_grey", new StandardItem("05_DU_skirt_mid_grey", "Casual", "skirt_02_02", true, false, 18, 35, 350, true));
        tempItems.Add("06_DU_skirt_mid_orangewood", new StandardItem("06_DU_skirt_mid_orangewood", "Casual", "skirt_02_03", true, false, 20, 50, 400, true));
        
        return tempItems;
    }

    //Items
    public static Dictionary<string, StandardItem> getHairData(){

        // All three hair entries are Neutral, and the sixth and seventh arguments are equal in
        // each (0, 30, 50).
        Dictionary<string, StandardItem> tempItems = new Dictionary<string, StandardItem>();
        
        // The first hair entry has zero for all three numeric arguments.
        tempItems.Add("01_DU_hair_1_brown", new StandardItem("01_DU_hair_1_brown", "Neutral", "hairs_01_01", false, false, 0, 0, 0, false));
        tempItems.Add("02_DU_hair_2_brown", new StandardItem("02_DU_hair_2_brown", "Neutral", "hairs_02_01", true, false, 30, 30, 100, true));
        tempItems.Add("03_DU_hair_3_brown", new StandardItem("03_DU_hair_3_brown", "Neutral", "hairs_03_01", true, false, 50, 50, 200, true));
        
        return tempItems;
    }

    //Items
    public static Dictionary<string, StandardItem> getShoesData(){

        // Shoes fall into three groups by image-name prefix: shoe_01, shoe_02 and shoe_03.
        Dictionary<string, StandardItem> tempItems = new Dictionary<string, StandardItem>();
        
        // The first entry of each group (01, 06, 09) passes false fourth argument, 0 eighth and
        // false last. The later entries of each group repeat 30, 8, 300 and then 50, 10, 600.
        tempItems.Add("01_DU_heels_neonorange", new StandardItem("01_DU_heels_neonorange", "Formal", "shoe_01_01", false, false, 0, 0, 0, false));
        tempItems.Add("02_DU_heels_hotpink", new StandardItem("02_DU_heels_hotpink", "Formal", "shoe_01_02", true, false, 30, 8, 300, true));
        tempItems.Add("03_DU_heels_blacksuede", new StandardItem("03_DU_heels_blacksuede", "Formal", "shoe_01_03", true, false, 50, 10, 600, true));
        // Only the shoe_01 group goes past 600, with 700 and 800 for its fourth and fifth entries.
        tempItems.Add("04_DU_heels_silver", new StandardItem("04_DU_heels_silver", "Formal", "shoe_01_04", true, false, 60, 15, 700, true));
        tempItems.Add("05_DU_heels_golden", new StandardItem("05_DU_heels_golden", "Formal", "shoe_01_05", true, false, 70, 20, 800, true));
        tempItems.Add("06_DU_heels_purple", new StandardItem("06_DU_heels_purple", "Formal", "shoe_02_01", false, false, 15, 5, 0, false));
        tempItems.Add("07_DU_heels_sexypink", new StandardItem("07_DU_heels_sexypink", "Formal", "shoe_02_02", true, false, 30, 8, 300, true));
        tempItems.Add("08_DU_boots_ankle_brownsuede", new StandardItem("08_DU_boots_ankle_brownsuede", "Formal", "shoe_02_03", true, false, 50, 10, 600, true));
        tempItems.Add("09_DU_boots_long_peachsuede", new StandardItem("09_DU_boots_long_peachsuede", "Formal", "shoe_03_01", false, false, 15, 5, 0, false));
        tempItems.Add("10_DU_boots_long_softredsuede", new StandardItem("10_DU_boots_long_softredsuede", "Formal", "shoe_03_02", true, false, 30, 8, 300, true));
        tempItems.Add("11_DU_boots_long_sandleather", new StandardItem("11_DU_boots_long_sandleather", "Formal", "shoe_03_03", true, false, 50, 10, 600, true));
        
        return tempItems;
    }

    //Items
    public static Dictionary<string, StandardItem> getBagsData(){

        // Bags are all Neutral, and the sixth and seventh arguments are equal in each entry.
        Dictionary<string, StandardItem> tempItems = new Dictionary<string, StandardItem>();
    
        tempItems.Add("01_DU_acc_bag_yellow", new StandardItem("01_DU_acc_bag_yellow", "Neutral", "bag_01_01", false, false, 10, 10, 0, false));
        tempItems.Add("02_DU_acc_bag_lightpink", new StandardItem("02_DU_acc_bag_lightpink", "Neutral", "bag_01_02", true, false, 30, 30, 100, true));
        // The tab before the comma is only whitespace; the eighth argument is 200.
        tempItems.Add("03_DU_acc_bag_pinksand", new StandardItem("03_DU_acc_bag_pinksand", "Neutral", "bag_01_03", true, false, 50, 50, 200	, true));
        tempItems.Add("04_DU_acc_bag_sand", new StandardItem("04_DU_acc_bag_sand", "Neutral", "bag_02_01", true, false, 55, 55, 300, true));
        tempItems.Add("05_DU_acc_bag_mat", new StandardItem("05_DU_acc_bag_mat", "Neutral", "bag_03_01", true, false, 60, 60, 400, true));
        
        return tempItems;
    }

    //Items
    public static Dictionary<string, StandardItem> getHatsData(){

        // Hats form three groups by image-name prefix, hat_01 to hat_03. Each group opens with a
        // false/0/false entry, followed by 30, 30, 100 and then 50, 50, 200.
        Dictionary<string, StandardItem> tempItems = new Dictionary<string, StandardItem>();
        
        tempItems.Add("01_DU_acc_hat_hotpink", new StandardItem("01_DU_acc_hat_hotpink", "Neutral", "hat_01_01", false, false, 15, 15, 0, false));
        tempItems.Add("02_DU_acc_hat_purple", new StandardItem("02_DU_acc_hat_purple", "Neutral", "hat_01_02", true, false, 30, 30, 100, true));
        tempItems.Add("03_DU_acc_hat_electricblue", new StandardItem("03_DU_acc_hat_electricblue", "Neutral", "hat_01_03", true, false, 50, 50, 200, true));
        tempItems.Add("04_DU_acc_cap_red", new StandardItem("04_DU_acc_cap_red", "Neutral", "hat_02_01", false, false, 15, 15, 0, false));
        tempItems.Add("05_DU_acc_cap_animalprint", new StandardItem("05_DU_acc_cap_animalprint", "Neutral", "hat_02_02", true, false, 30, 30, 100, true));
        tempItems.Add("06_DU_acc_cap_pink", new StandardItem("06_DU_acc_cap_pink", "Neutral", "hat_02_03", true, false, 50, 50, 200, true));
        tempItems.Add("07_DU_acc_hat_lightbrown", new StandardItem("07_DU_acc_hat_lightbrown", "Neutral", "hat_03_01", false, false, 15, 15, 0, false));
        tempItems.Add("08_DU_acc_hat_black", new StandardItem("08_DU_acc_hat_black", "Neutral", "hat_03_02", true, false, 30, 30, 100, true));
        tempItems.Add("09_DU_acc_hat_yellow", new StandardItem("09_DU_acc_hat_yellow", "Neutral", "hat_03_03", true, false, 50, 50, 200, true));
        
        return tempItems;
    }

    //Items
    public static Dictionary<string, StandardItem> getAccessoriesData(){

        // No accessory is built with false in its fourth or last argument. Crowns and gloves are
        // Formal, jewellery is Neutral and goggles are Casual.
        Dictionary<string, StandardItem> tempItems = new Dictionary<string, StandardItem>();
        
        tempItems.Add("01_DU_acc_crown_ruby", new StandardItem("01_DU_acc_crown_ruby", "Formal", "crown_01_01", true, false, 15, 5, 300, true));
        tempItems.Add("02_DU_acc_crown_pinkstone", new StandardItem("02_DU_acc_crown_pinkstone", "Formal", "crown_01_02", true, false, 30, 8, 400, true));
        tempItems.Add("03_DU_acc_crown_bluestone", new StandardItem("03_DU_acc_crown_bluestone", "Formal", "crown_01_03", true, false, 50, 10, 500, true));
        tempItems.Add("04_DU_acc_jwl_pinkdmnd", new StandardItem("04_DU_acc_jwl_pinkdmnd", "Neutral", "jewellery_01_01", true, false, 10, 10, 100, true));
        tempItems.Add("05_DU_acc_jwl_pearl", new StandardItem("05_DU_acc_jwl_pearl", "Neutral", "jewellery_01_02", true, false, 30, 30, 200, true));
        tempItems.Add("06_DU_acc_jwl_diamondl", new StandardItem("06_DU_acc_jwl_diamondl", "Neutral", "jewellery_01_03", true, false, 50, 50, 500, true));
        tempItems.Add("07_DU_acc_gloves_white", new StandardItem("07_DU_acc_gloves_white", "Formal", "gloves_01_01", true, false, 15, 5, 100, true));
        tempItems.Add("08_DU_acc_gloves_hotpink", new StandardItem("08_DU_acc_gloves_hotpink", "Formal", "gloves_01_02", true, false, 30, 8, 200, true));
        tempItems.Add("09_DU_acc_gloves_brown", new StandardItem("09_DU_acc_gloves_brown", "Formal", "gloves_01_03", true, false, 50, 10, 300, true));
        tempItems.Add("10_DU_acc_glassess_shutterred", new StandardItem("10_DU_acc_glassess_shutterred", "Casual", "goggles_01_01", true, false, 5, 15, 100, true));
        tempItems.Add("11_DU_acc_glassess_pinklens", new StandardItem("11_DU_acc_glassess_pinklens", "Casual", "goggles_01_02", true, false, 8, 30, 200, true));
        tempItems.Add("12_DU_acc_glassess_skylens", new StandardItem("12_DU_acc_glassess_skylens", "Casual", "goggles_01_03", true, false, 10, 50, 300, true));
        return tempItems;
    }

    //Items
    public static Dictionary<string, StandardItem> getSkinsData(){

        // Returns an empty dictionary, not null, so callers can enumerate it or read Count without
        // a null check.
        Dictionary<string, StandardItem> tempItems = new Dictionary<string, StandardItem>();
        
        return tempItems;
    }
    
    //Items
    public static Dictionary<string, StandardItem> getEventsData(){

        // Events are keyed by level name, and each one gets its last argument from ValidateItem
        // with category and level name, for example "Casual_Level1".
        Dictionary<string, StandardItem> tempItems = new Dictionary<string, StandardItem>();
    	
        tempItems.Add("Level1", new StandardItem("Level1", "Casual", "Level1", true, false, 0, 0, 0, DataProvider.ValidateItem("Casual","Level1")));
		// The eighth argument grows from 0 at Level1 to 100000 at Level8, through 500, 1500, 4000,
		// 10000, 25000 and 50000.
		tempItems.Add("Level2", new StandardItem("Level2", "Formal", "Level2", true, false, 0, 0, 500,DataProvider.ValidateItem("Formal","Level2")));
		tempItems.Add("Level3", new StandardItem("Level3", "Casual", "Level3", true, false, 0, 0, 1500,DataProvider.ValidateItem("Casual","Level3")));
		tempItems.Add("Level4", new StandardItem("Level4", "Formal", "Level4", true, false, 0, 0, 4000,DataProvider.ValidateItem("Formal","Level4")));
		tempItems.Add("Level5", new StandardItem("Level5", "Casual", "Level5", true, false, 0, 0, 10000,DataProvider.ValidateItem("Casual","Level5")));
		tempItems.Add("Level6", new StandardItem("Level6", "Formal", "Level6", true, false, 0, 0, 25000,DataProvider.ValidateItem("Formal","Level6")));
		// From Level6 onward the category stays Formal, ending the Casual/Formal alternation that
		// runs from Level1 to Level6.
		tempItems.Add("Level7", new StandardItem("Level7", "Formal", "Level7", true, false, 0, 0, 50000,DataProvider.ValidateItem("Formal","Level7")));
		tempItems.Add("Level8", new StandardItem("Level8", "Formal", "Level8", true, false, 0, 0, 100000,DataProvider.ValidateItem("Formal","Level8")));

        return tempItems;
    }
    
    //Items
    public static Dictionary<string, StandardItem> getCharactersData(){

        // Characters are all in the Princess category and keyed by their own id.
        Dictionary<string, StandardItem> tempItems = new Dictionary<string, StandardItem>();
    	
        // Character1 is the only character with a literal false last argument and no PlayerPrefs
        // lookup. The others read "Princess_Character2" and so on through ValidateItem.
        tempItems.Add("Character1", new StandardItem("Character1", "Princess", "Character1", false, false, 0, 0, 0, false));
		// The eighth argument rises 1000, 2000, 3000 across Character2 to Character4.
		tempItems.Add("Character2", new StandardItem("Character2", "Princess", "Character2", true, false, 0, 0, 1000, DataProvider.ValidateItem("Princess","Character2")));
		tempItems.Add("Character3", new StandardItem("Character3", "Princess", "Character3", true, false, 0, 0, 2000, DataProvider.ValidateItem("Princess","Character3")));
		tempItems.Add("Character4", new StandardItem("Character4", "Princess", "Character4", true, false, 0, 0, 3000, DataProvider.ValidateItem("Princess","Character4")));
		
        return tempItems;
    }

    /// <summary>
    /// Returns true unless the PlayerPrefs string stored under name + "_" + imageName equals
    /// "True". With name "Formal" and imageName "Level2", it reads key "Formal_Level2".
    /// </summary>
    public static bool ValidateItem(string name, string imageName){
        // Starts as true and is set to false only when the comparison below matches.
        bool valid = true;
        // A missing key returns the default "false", which does not match, so the result is true.
        // CompareTo compares by the current culture and is case-sensitive, so a stored lower-case
        // "true" also leaves the result true; only the capitalised form that bool.ToString()
        // writes gives false.
        if(PlayerPrefs.GetString(name + "_" + imageName, "false").CompareTo("True") == 0){
            valid = false;
        }
        return valid;
    }
}
