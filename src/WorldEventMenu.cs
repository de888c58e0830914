/*
 * Event selection menu. Enabling it hides the event panel, shows the placeholder and clears both
 * event ids. Entering copies the selected id into the current one, sets isEventMood and pushes
 * CharacterSelection.
 */
using UnityEngine;

public class WorldEventMenu : BaseMenu {

	private static WorldEventMenu instance;

	public static WorldEventMenu Instance {
		get { return instance; }
		set { instance = value; }
	}

	void Awake () {
		
		instance = this;
	}

	void OnEnable () {
	
		Singleton<MapHudInfo>.Instance.eventPanel.gameObject.SetActive(false);
		Singleton<MapHudInfo>.Instance.placeholderPanel.gameObject.SetActive(true);
		
		Singleton<EventsManager>.Instance._selectedEventId = string.Empty; 
		Singleton<EventsManager>.Instance._currentEventId = string.Empty; 
		
	}

	public void EnterEventButtonCallback()
	{
		// _selectedEventId must be set elsewhere after OnEnable clears it, or the current id stays
		// empty.
		Singleton<EventsManager>.Instance._currentEventId = Singleton<EventsManager>.Instance._selectedEventId;
		GameManager.Instance.isEventMood = true;
		startEvent();
	}
	
	public void startEvent()
	{
		MenuManager.Instance.PushMenu(GameManager.GameState.CharacterSelection);
	}

}
