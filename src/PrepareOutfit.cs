using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Sets up the voting screen's pairs: the player's model in the outfit made in the closet, the
/// rival in an outfit of random catalogue items. Five pairs a round (voteCount 0 to 4).
/// </summary>
public class PrepareOutfit : MonoBehaviour
{
    public const int LAST_VOTE = 4;

    public int voteCount;
    public PhotoshootOutfitProperties playerModel;
    public PhotoshootOutfitProperties rivalModel;

    /// <summary>
    /// Dresses the next pair and returns true; returns false, changing nothing, once the fifth
    /// pair (voteCount 4) is up.
    /// </summary>
    public bool SetupVotingPair()
    {
        if (voteCount == LAST_VOTE)
        {
            return false;
        }

        voteCount++;
        playerModel.WearTheOutfit(CreateOutfit.Instance._clonedOutfit);
        rivalModel.WearTheOutfit(RandomOutfit());
        return true;
    }

    /// <summary>
    /// A gown, or a shirt with pants or a skirt, with random shoes, hair and bag.
    /// </summary>
    private OutFit RandomOutfit()
    {
        GameManager gameManager = GameManager.Instance;
        OutFit outfit = new OutFit();

        if (UnityEngine.Random.Range(0, 2) == 0)
        {
            outfit.dressId = RandomImageName(gameManager.gownsDictionary);
        }
        else
        {
            outfit.dressId = RandomImageName(gameManager.shirtsDictionary);
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                outfit.bottomId = RandomImageName(gameManager.pantsDictionary);
            }
            else
            {
                outfit.bottomId = RandomImageName(gameManager.skirtsDictionary);
            }
        }
        outfit.shoeId = RandomImageName(gameManager.shoesDictionary);
        outfit.hairId = RandomImageName(gameManager.hairsDictionary);
        outfit.accessories.bagId = RandomImageName(gameManager.bagsDictionary);
        return outfit;
    }

    private string RandomImageName(Dictionary<string, StandardItem> catalogue)
    {
        List<StandardItem> items = new List<StandardItem>(catalogue.Values);
        return items[UnityEngine.Random.Range(0, items.Count)].imageName;
    }
}
