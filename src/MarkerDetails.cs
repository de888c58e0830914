/*
 * Per-marker data for the map: the properties are set from outside, and a click copies them into
 * the MapHudInfo event HUD and records the chosen event in EventsManager.
 */
using UnityEngine;
using System.Collections.Generic;


public class MarkerDetails : MonoBehaviour
{
	Events eventObj;
	string countryName;

	public Events EventObj {
		get {
			return eventObj;
		}
		set {
			eventObj = value;
		}
	}

	string landmarkName;
	string eventName;
	string costLabel;
	string earnLabel;
	List<string> prizeList;

	public string CountryName {
		get {
			return countryName;
		}
		set {
			countryName = value;
		}
	}

	public string LandmarkName {
		get {
			return landmarkName;
		}
		set {
			landmarkName = value;
		}
	}

	public string EventName {
		get {
			return eventName;
		}
		set {
			eventName = value;
		}
	}

	public string CostLabel {
		get {
			return costLabel;
		}
		set {
			costLabel = value;
		}
	}

	public string EarnLabel {
		get {
			return earnLabel;
		}
		set {
			earnLabel = value;
		}
	}

	public List<string> PrizeList {
		get {
			return prizeList;
		}
		set {
			prizeList = value;
		}
	}

	/// <summary>
	/// NGUI sends OnClick when the marker is clicked. The event panel replaces the placeholder, and
	/// then each stored value is copied into its HUD label.
	/// </summary>
	void OnClick ()
	{
		Singleton<MapHudInfo>.Instance.eventPanel.gameObject.SetActive (true);
		Singleton<MapHudInfo>.Instance.placeholderPanel.gameObject.SetActive (false);
		Singleton<MapHudInfo>.Instance.countryName.text = CountryName;
		Singleton<MapHudInfo>.Instance.landmarkName.text = LandmarkName;
		Singleton<MapHudInfo>.Instance.eventName.text = EventName;
		Singleton<MapHudInfo>.Instance.costLabel.text = CostLabel;
		Singleton<MapHudInfo>.Instance.earnLabel.text = EarnLabel;
		Singleton<MapHudInfo>.Instance.CreatePrizeList (PrizeList);

		// EventObj is read only here, after the HUD is filled, so it must be set before the marker
		// can be clicked.
		Singleton<EventsManager>.Instance._selectedEventId = EventObj.eventId;
		Singleton<EventsManager>.Instance._selectedEventCountry = CountryName;
		Singleton<EventsManager>.Instance._selectedEventLandmark = LandmarkName;
		// The saved marker colour is the sprite name of this object's own UISprite, so the marker
		// needs a UISprite on the same GameObject.
		Singleton<EventsManager>.Instance._selectedEventMarkerColor = GetComponent<UISprite> ().spriteName;
	}
}
