/*
 * Holds event lookup tables keyed by event id and answers queries against them from one shared
 * instance. Each fetch method reads one table and returns a sentinel instead of throwing when the
 * id is absent, so callers must check for an empty string, -1 or null.
 */
using UnityEngine;
using System.Collections.Generic;

public class EventsManager : Singleton<EventsManager>
{
   public string _currentEventId = string.Empty;
   public string _selectedEventId = string.Empty;
   public string _selectedEventCountry = string.Empty;
   public string _selectedEventLandmark = string.Empty;
   public string _selectedEventMarkerColor = string.Empty;


  public Dictionary<string, Events> eventsDictionary = new Dictionary<string, Events>();

  public Dictionary<string, string> landmarksDictionary = new Dictionary<string, string>();

  public Dictionary<string, string> countriesDictionary = new Dictionary<string, string>();

  public Dictionary<string, OutFit> userOutfitsDictionary = new Dictionary<string, OutFit>();

public Dictionary<string, Vector3> landmarksPositionsDictionary = new Dictionary<string, Vector3>();

public void CreateLandMarksDictionary()
  {
  }

  public void CreateUserOutfitsDictionary()
  {
  }

  public string FetchEventCountry(string eventId)
  {
    if(countriesDictionary.ContainsKey(eventId)){
      return countriesDictionary[eventId];
    }
    return string.Empty;
  }

  public string FetchEventLandmark(string eventId)
  {
    if(landmarksDictionary.ContainsKey(eventId)){
      return landmarksDictionary[eventId];
    }
    return string.Empty;
  }

  public int FetchEventRequiredTickets(string eventId)
  {
    if(eventsDictionary.ContainsKey(eventId))
    {
      return eventsDictionary[eventId].requirements.requiredTickets;
    }
    // -1 marks an unknown id, so it stays distinct from an event that really requires zero
    // tickets.
    return -1;
  }

  public Rewards FetchEventReward(string eventId)
  {
    if(eventsDictionary.ContainsKey(eventId))
    {
      // The stored Rewards object is returned itself, so a caller that changes it changes what
      // later fetches return.
      return eventsDictionary[eventId].reward;
    }
    return null;  
  }
	// Use this for initialization
	void Start () {
	
	}
}
