using UnityEngine;

/// <summary>
/// A world map event: what it takes to enter and what it gives.
/// </summary>
public class Events
{
    public string eventId;
    public Requirements requirements = new Requirements();
    public Rewards reward = new Rewards();

    public class Requirements
    {
        public int requiredTickets;
    }
}
