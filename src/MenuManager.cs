using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Shows the scene's menus through a stack: the menu on top is the current one. A popup is
/// shown over the menus below it; any other menu hides them while it is on top.
/// </summary>
public class MenuManager : Singleton<MenuManager>
{
    /// <summary>
    /// Every menu of the scene, each with its own state.
    /// </summary>
    public BaseMenu[] menus;

    private Stack<BaseMenu> menuStack = new Stack<BaseMenu>();

    /// <summary>
    /// The state of the menu on top of the stack.
    /// </summary>
    public GameManager.GameState CurrentState
    {
        get { return menuStack.Peek().state; }
    }

    void Start()
    {
        for (int i = 0; i < menus.Length; i++)
        {
            menus[i].gameObject.SetActive(false);
        }
        PushMenu(GameManager.Instance.initialState);
    }

    public void PushMenu(GameManager.GameState state)
    {
        if (menuStack.Count > 0 && menuStack.Peek().state == state)
        {
            return;
        }

        BaseMenu menu = GetMenu(state);
        if (!menu.isPopup)
        {
            foreach (BaseMenu below in menuStack)
            {
                below.gameObject.SetActive(false);
            }
        }
        menuStack.Push(menu);
        menu.gameObject.SetActive(true);
        GameManager.Instance.ChangeGameStateTo(state);
    }

    /// <summary>
    /// Hides the top menu and shows the one below; the last menu is never popped.
    /// </summary>
    public void PopMenu()
    {
        if (menuStack.Count < 2)
        {
            return;
        }

        menuStack.Pop().gameObject.SetActive(false);
        menuStack.Peek().gameObject.SetActive(true);
        GameManager.Instance.ChangeGameStateTo(menuStack.Peek().state);
    }

    /// <summary>
    /// Pops until the menu of that state is on top (or only the last menu is left); the menus
    /// popped on the way are hidden without being shown.
    /// </summary>
    public void PopMenuToState(GameManager.GameState state)
    {
        while (menuStack.Count > 1 && menuStack.Peek().state != state)
        {
            menuStack.Pop().gameObject.SetActive(false);
        }
        menuStack.Peek().gameObject.SetActive(true);
        GameManager.Instance.ChangeGameStateTo(menuStack.Peek().state);
    }

    private BaseMenu GetMenu(GameManager.GameState state)
    {
        for (int i = 0; i < menus.Length; i++)
        {
            if (menus[i].state == state)
            {
                return menus[i];
            }
        }
        return null;
    }
}
