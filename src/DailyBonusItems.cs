using UnityEngine;

/// <summary>
/// One day's tile of the daily bonus; its tick mark shows once that day's item is awarded.
/// </summary>
public class DailyBonusItems : MonoBehaviour
{
    public bool isItemAwarded;
    public GameObject tickMark;

    public void UpdateTickMarks()
    {
        tickMark.SetActive(isItemAwarded);
    }
}
