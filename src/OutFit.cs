using UnityEngine;

/// <summary>
/// The ids of a worn outfit. Every id starts empty, meaning nothing in that slot.
/// </summary>
public class OutFit
{
    public string dressId = string.Empty;
    public string bottomId = string.Empty;
    public string shoeId = string.Empty;
    public string hairId = string.Empty;
    public string skinToneId = string.Empty;
    public string swimSuitId = string.Empty;
    public Accessories accessories = new Accessories();
    public Jewelry jewelry = new Jewelry();

    public class Accessories
    {
        public string hatId = string.Empty;
        public string goggleId = string.Empty;
        public string glovesId = string.Empty;
        public string bagId = string.Empty;
    }

    public class Jewelry
    {
        public string ringId = string.Empty;
        public string neckLaceId = string.Empty;
    }
}
