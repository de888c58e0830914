/*
 * Menu base component tagged with a game state and popup flag; the back button pops the top menu.
 */
using UnityEngine;

public class BaseMenu : MonoBehaviour
{
	public GameManager.GameState state;
	public bool isPopup;
		
	public virtual void BackBtnPressed()
	{

			Singleton<MenuManager>.Instance.PopMenu ();

	}

	public void MenuWillAppear()
	{
	}
	
	public void MenuDidAppear(){

	}
	
	public void MenuWillDisappear()
	{
	}

	public void MenuDidDisappear()
	{
	}

}
