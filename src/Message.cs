using UnityEngine;

/// <summary>
/// A message of the player's inbox.
/// </summary>
public class Message
{
}
