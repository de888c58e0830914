/*
 * The play button opens the dashboard by pushing its state through MenuManager.
 */
using UnityEngine;

public class PlayMenu : BaseMenu
{
    public void playbtnCallBack()
    {
        MenuManager.Instance.PushMenu(GameManager.GameState.DashBoard);
    }
}
