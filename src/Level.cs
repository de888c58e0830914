using UnityEngine;

/// <summary>
/// A level button on the level selection screen; locked until LevelSelectionPanel unlocks it.
/// </summary>
public class Level : MonoBehaviour
{
    public bool isLocked = true;
}
