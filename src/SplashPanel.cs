/*
 * Leaves the splash screen by pushing the LevelSelection menu onto MenuManager.
 */
using UnityEngine;

public class SplashPanel : BaseMenu {

    public void PopSplashPanel() 
    {   
        Singleton<MenuManager>.Instance.PushMenu( GameManager.GameState.LevelSelection );
    }
}
