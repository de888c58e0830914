using UnityEngine;

/// <summary>
/// What a world map event gives; EventsManager.FetchEventReward hands it out.
/// </summary>
public class Rewards
{
}
