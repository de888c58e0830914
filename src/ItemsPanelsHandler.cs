/*
 * Switches which clothing-category panel is visible in a scrolling item list and animates the
 * switch. EnableItemPanels hides the panel held in currentActivePanel, shows the requested one,
 * replays its slide-in tween and plays hueBarTween in reverse with PlayTweenForward attached as
 * its finish callback. PlayTweenForward then schedules PlayTheTween, which detaches that callback
 * and may play the hue bar forward again. ResetAllItemsPanels clears spawned items from the panels
 * and returns to the gowns panel. previousPanelName and currentActivePanel must stay in step,
 * since both are read on the next switch.
 */
using UnityEngine;
using Parse;
using ConsoliDLL;

public class ItemsPanelsHandler : Singleton<ItemsPanelsHandler> {

	public GameObject _gownsPanel;
	public GameObject _shirtsPanel;
	public GameObject _skirtsPanel;
	public GameObject _pantsPanel;
	public GameObject _hairsPanel;
	public GameObject _shoesPanel;
	public GameObject _skinsPanel;
	public GameObject _bagsPanel;
	public GameObject _hatsPanel;
	public GameObject _accessoriesPanel;
	public GameObject _swimSuitsPanel;
	public UIScrollView itemsScrollView;
	/// <summary>
	/// Panel that the next switch hides. It is set in Start, by ResetAllItemsPanels and by each
	/// switch, so EnableItemPanels relies on Start having run first.
	/// </summary>
	private GameObject currentActivePanel;
	/// <summary>
	/// Name of the panel last shown. It starts at "Gowns" to match the panel Start makes current,
	/// so a first click on Gowns only plays the sound.
	/// </summary>
	string previousPanelName = "Gowns";
	public TweenPosition hueBarTween;
	/// <summary>
	/// Set by some cases of EnableItemPanels and consumed by PlayTheTween; the hue bar plays
	/// forward again after reversing only while this is true.
	/// </summary>
	bool replayHueBar;

	// Use this for initialization
	void Start () {
		currentActivePanel = _gownsPanel;
	}

	/// <summary>
	/// Clears the category panels and restores the starting state. Destroy is deferred to the end
	/// of the frame, so childCount stays fixed while each loop runs and the indices stay valid.
	/// </summary>
	public void ResetAllItemsPanels () {
		// Starting at 1 keeps this panel's first child; the hair, shoe and skin loops below start
		// at 0 and remove every child.
		for(int i=1; i<_gownsPanel.transform.childCount;i++) {
			Destroy (_gownsPanel.transform.GetChild(i).gameObject);
		}
		// Gowns becomes both the shown panel and currentActivePanel, matching the
		// previousPanelName reset at the end.
		_gownsPanel.SetActive (true);
		currentActivePanel = _gownsPanel;

		for(int i=1; i<_shirtsPanel.transform.childCount;i++) {
			Destroy (_shirtsPanel.transform.GetChild(i).gameObject);
		}
		_shirtsPanel.SetActive (false);

		for(int i=1; i<_skirtsPanel.transform.childCount;i++) {
			Destroy (_skirtsPanel.transform.GetChild(i).gameObject);
		}
		_skirtsPanel.SetActive (false);
		
		for(int i=1; i<_pantsPanel.transform.childCount;i++) {
			Destroy (_pantsPanel.transform.GetChild(i).gameObject);
		}
		_pantsPanel.SetActive (false);
		
		for(int i=0; i<_hairsPanel.transform.childCount;i++) {
			Destroy (_hairsPanel.transform.GetChild(i).gameObject);
		}
		_hairsPanel.SetActive (false);
		
		for(int i=0; i<_shoesPanel.transform.childCount;i++) {
			Destroy (_shoesPanel.transform.GetChild(i).gameObject);
		}
		_shoesPanel.SetActive (false);
		
		for(int i=0; i<_skinsPanel.transform.childCount;i++) {
			Destroy (_skinsPanel.transform.GetChild(i).gameObject);
		}
		_skinsPanel.SetActive (false);
		
		for(int i=1; i<_bagsPanel.transform.childCount;i++) {
			Destroy (_bagsPanel.transform.GetChild(i).gameObject);
		}
		_bagsPanel.SetActive (false);
		
		for(int i=1; i<_hatsPanel.transform.childCount;i++) {
			Destroy (_hatsPanel.transform.GetChild(i).gameObject);
		}
		_hatsPanel.SetActive (false);
		
		for(int i=1; i<_accessoriesPanel.transform.childCount;i++) {
			Destroy (_accessoriesPanel.transform.GetChild(i).gameObject);
		}
		_accessoriesPanel.SetActive (false);
		
		for(int i=1; i<_swimSuitsPanel.transform.childCount;i++) {
			Destroy (_swimSuitsPanel.transform.GetChild(i).gameObject);
		}
		_swimSuitsPanel.SetActive (false);

		previousPanelName = "Gowns";
	}

	/// <summary>
	/// Shows the panel for itemName, which should be one of the case labels below. Any other name
	/// still plays the sound, resets the scroll view and updates previousPanelName, but leaves the
	/// visible panel unchanged.
	/// </summary>
	public void EnableItemPanels (string itemName) {

		// The popup sound plays even when the click is ignored as a repeat.
		SoundManager.Instance.PlaySFXClip (SoundManager.SoundClipName.Popup, false);

		if(itemName.Equals(previousPanelName))
		{
			return;
		}

		// Cancels a PlayTheTween still pending from an earlier switch so it cannot fire partway
		// through this one.
		CancelInvoke ();
		// Scrolls the list back to its start so the new panel is not shown at the old scroll
		// offset.
		itemsScrollView.ResetPosition ();
		switch (itemName)
		{
		case "Gowns":
			Debug.Log ("Gowns Clicked");
			// Each case hides the old panel, shows the new one, restarts the new panel's
			// TweenPosition from its beginning so it slides in again, records it as current and
			// reverses the hue bar.
			currentActivePanel.SetActive (false);	
			_gownsPanel.SetActive (true);
			if(previousPanelName != itemName)
			{
				_gownsPanel.GetComponent<TweenPosition>().ResetToBeginning();
				_gownsPanel.GetComponent<TweenPosition>().PlayForward();				
			}
			currentActivePanel = _gownsPanel;
			// The callback runs once the reverse play finishes and leads to PlayTheTween; setting
			// replayHueBar makes that step play the bar forward again.
			hueBarTween.AddOnFinished(new EventDelegate.Callback (PlayTweenForward));
			replayHueBar = true;
			hueBarTween.PlayReverse ();
			break;
		// This case and the Pants, Bags, Hats, Skins, Accessories and SwimSuits cases leave
		// replayHueBar as it is, so the bar replays forward only if the flag is still true from
		// before.
		case "Shoes":
			Debug.Log ("Shoes Clicked");
			currentActivePanel.SetActive (false);
			_shoesPanel.SetActive (true);
			if(previousPanelName != itemName)
			{
				_shoesPanel.GetComponent<TweenPosition>().ResetToBeginning();
				_shoesPanel.GetComponent<TweenPosition>().PlayForward();				
			}
			currentActivePanel = _shoesPanel;
			hueBarTween.AddOnFinished(new EventDelegate.Callback (PlayTweenForward));
			hueBarTween.PlayReverse ();
			break;
		case "Shirts":
			Debug.Log ("Shirts Clicked");
			currentActivePanel.SetActive (false);
			_shirtsPanel.SetActive (true);
			if(previousPanelName != itemName)
			{
				_shirtsPanel.GetComponent<TweenPosition>().ResetToBeginning();
				_shirtsPanel.GetComponent<TweenPosition>().PlayForward();				
			}
			currentActivePanel = _shirtsPanel;
			hueBarTween.AddOnFinished(new EventDelegate.Callback (PlayTweenForward));
			replayHueBar = true;
			hueBarTween.PlayReverse ();
			break;
		case "Skirts":
			Debug.Log ("Skirts Clicked");
			currentActivePanel.SetActive (false);
			_skirtsPanel.SetActive (true);
			if(previousPanelName != itemName)
			{
				_skirtsPanel.GetComponent<TweenPosition>().ResetToBeginning();
				_skirtsPanel.GetComponent<TweenPosition>().PlayForward();				
			}
			currentActivePanel = _skirtsPanel;
			hueBarTween.AddOnFinished(new EventDelegate.Callback (PlayTweenForward));
			replayHueBar = true;
			hueBarTween.PlayReverse ();
			break;
		case "Pants":
			Debug.Log ("Pants Clicked");
			currentActivePanel.SetActive (false);
			_pantsPanel.SetActive (true);
			if(previousPanelName != itemName)
			{
				_pantsPanel.GetComponent<TweenPosition>().ResetToBeginning();
				_pantsPanel.GetComponent<TweenPosition>().PlayForward();				
			}
			currentActivePanel = _pantsPanel;
			hueBarTween.AddOnFinished(new EventDelegate.Callback (PlayTweenForward));
			hueBarTween.PlayReverse ();
			break;
		case "Hairs":
			Debug.Log ("Hairs Clicked");
			currentActivePanel.SetActive (false);
			_hairsPanel.SetActive (true);
			if(previousPanelName != itemName)
			{
				_hairsPanel.GetComponent<TweenPosition>().ResetToBeginning();
				_hairsPanel.GetComponent<TweenPosition>().PlayForward();				
			}
			currentActivePanel = _hairsPanel;
			hueBarTween.AddOnFinished(new EventDelegate.Callback (PlayTweenForward));
			replayHueBar = true;
			hueBarTween.PlayReverse ();
			break;
		case "Bags":
			Debug.Log ("Bags Clicked");
			currentActivePanel.SetActive (false);
			_bagsPanel.SetActive (true);
			if(previousPanelName != itemName)
			{
				_bagsPanel.GetComponent<TweenPosition>().ResetToBeginning();
				_bagsPanel.GetComponent<TweenPosition>().PlayForward();
				
			}
			currentActivePanel = _bagsPanel;
			hueBarTween.AddOnFinished(new EventDelegate.Callback (PlayTweenForward));
			hueBarTween.PlayReverse ();
			break;
		case "Hats":
			Debug.Log ("Hats Clicked");
			currentActivePanel.SetActive (false);
			_hatsPanel.SetActive (true);
			if(previousPanelName != itemName)
			{
				_hatsPanel.GetComponent<TweenPosition>().ResetToBeginning();
				_hatsPanel.GetComponent<TweenPosition>().PlayForward();
			}
			currentActivePanel = _hatsPanel;
			hueBarTween.AddOnFinished(new EventDelegate.Callback (PlayTweenForward));
			hueBarTween.PlayReverse ();
			break;
		case "Skins":
			Debug.Log ("Skins Clicked");
			currentActivePanel.SetActive (false);
			_skinsPanel.SetActive (true);
			if(previousPanelName != itemName)
			{
				_skinsPanel.GetComponent<TweenPosition>().ResetToBeginning();
				_skinsPanel.GetComponent<TweenPosition>().PlayForward();
			}
			currentActivePanel = _skinsPanel;
			hueBarTween.AddOnFinished(new EventDelegate.Callback (PlayTweenForward));	
			hueBarTween.PlayReverse ();
			break;
		case "Accessories":
			Debug.Log ("Accessories Clicked");
			currentActivePanel.SetActive (false);
			_accessoriesPanel.SetActive (true);
			if(previousPanelName != itemName)
			{
				_accessoriesPanel.GetComponent<TweenPosition>().ResetToBeginning();
				_accessoriesPanel.GetComponent<TweenPosition>().PlayForward();
			}
			currentActivePanel = _accessoriesPanel;
			hueBarTween.AddOnFinished(new EventDelegate.Callback (PlayTweenForward));
			hueBarTween.PlayReverse ();
			break;
		case "SwimSuits":
			Debug.Log ("Swim Suits Clicked");
			currentActivePanel.SetActive (false);
			_swimSuitsPanel.SetActive (true);
			if(previousPanelName != itemName)
			{
				_swimSuitsPanel.GetComponent<TweenPosition>().ResetToBeginning();
				_swimSuitsPanel.GetComponent<TweenPosition>().PlayForward();
			}
			currentActivePanel = _swimSuitsPanel;
			hueBarTween.AddOnFinished(new EventDelegate.Callback (PlayTweenForward));
			hueBarTween.PlayReverse ();
			break;
		}

		// Recorded after the switch so the equality check at the top ignores a repeat click on
		// this name.
		previousPanelName = itemName;
	}

	public void PlayNextItemTween () {
	}

	/// <summary>
	/// Finish callback for the reversed hue bar. It waits 0.1 seconds before PlayTheTween runs, and
	/// the next EnableItemPanels can cancel that wait.
	/// </summary>
	public void PlayTweenForward () {
		Invoke ("PlayTheTween", 0.1f);
	}
	/// <summary>
	/// Removes the first finish callback so the one added by EnableItemPanels stops running on
	/// later tween ends. It then replays the bar only when replayHueBar is set, clearing the flag
	/// so the replay happens once.
	/// </summary>
	public void PlayTheTween () {
		try
		{
			hueBarTween.RemoveOnFinished (hueBarTween.onFinished [0]);
			if(replayHueBar)
			{
				replayHueBar = false;
				// Setting tweenFactor to 0 makes PlayForward run the whole animation from its
				// start, wherever the tween stopped.
				hueBarTween.tweenFactor = 0;
				hueBarTween.PlayForward ();
			}
		}
		catch (UnityException)
		{
		}
	}
}
