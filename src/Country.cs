using UnityEngine;

/// <summary>
/// The country a map belongs to.
/// </summary>
public class Country
{
}
