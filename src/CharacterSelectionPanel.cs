/*
 * Character selection menu: enabling it replays the entry tweens; at start and on each new-unlock
 * flag, unlocked entries hide their first child; a click sets the current character, skin and HUD
 * picture, then opens the purchase popup if locked or counts a play.
 */
using UnityEngine;

public class CharacterSelectionPanel : BaseMenu {

	public UITexture[] textures;
	public OutfitProperties characterOutfit;
	public GameObject[] characterList;
	public TweenPosition container;
	public TweenScale[] charactersTweens;
	// Use this for initialization
	void Start () {

		UpdateCharacterLocks();
	}


	void OnEnable () {
		// Exactly four tweens are replayed, so charactersTweens needs at least four entries; each
		// is reset to factor zero before playing forward so reopening the panel restarts the
		// animation.
		for (int i = 0; i < 4; i++) 
		{
			charactersTweens[i].enabled = false;
			charactersTweens[i].ResetToBeginning();
			charactersTweens[i].tweenFactor = 0f;
			charactersTweens[i].PlayForward();

		}
		container.ResetToBeginning();
		container.tweenFactor = 0f;
		container.PlayForward();
	}
	
	// Update is called once per frame
	void Update () {
		// The flag is cleared before refreshing so the lock update runs once per unlock.
		if(GameManager.Instance.newCharacterUnlocked){
			GameManager.Instance.newCharacterUnlocked = false;
			UpdateCharacterLocks();
		}
	}

	public  void UpdateCharacterLocks()
	{
		// Entry 0 is skipped; every other entry's name must be a key in charactersDictionary or
		// the lookup throws.
		for (int i=1; i<characterList.Length; i++) {
			if(!GameManager.Instance.charactersDictionary[characterList[i].name].isLocked)
				characterList[i].transform.GetChild(0).gameObject.SetActive(false);
		}
	}
	public void OnCharacterClicked(GameObject character)
	{
		GameManager.Instance.currentCharacter = character.name;
		SetCharacterSkin (character.name);
		// The HUD picture is found under Resources/Hud using the clicked entry's texture name.
		Texture hudTexture = Resources.Load<Texture> ("Hud/" + character.GetComponent<UITexture> ().mainTexture.name);
		HudMenu.Instance.profilePicture.mainTexture = hudTexture;
		HudMenu.Instance.updateHUD ();
		HudMenu.Instance.gameObject.SetActive(true);
		if (GameManager.Instance.charactersDictionary [character.name].isLocked) {
			PopUpPanel.Instance.SetSelectedCharacter(GameManager.Instance.charactersDictionary [character.name]);
			PopUpPanel.Instance.SetPopUpType (PopUpPanel.Type.CharacterPurchase);
			MenuManager.Instance.PushMenu(GameManager.GameState.Popup);
			EmitParticles.Instance.EmitStarParticles (character.transform.position);
		} else {
			HudMenu.Instance.makeAccordingToState();
			EmitParticles.Instance.EmitStarParticles (character.transform.position);
			SoundManager.Instance.PlaySFXClip(SoundManager.SoundClipName.StarSplash);
			GameManager.Instance.gamePlayCount++;
		}
	}


	public void SetCharacterSkin(string character_name)
	{
				if (character_name=="Character1") {
						characterOutfit.ChangeSkinTone ("skin_01_01");
				} else if (character_name == "Character2") {
						characterOutfit.ChangeSkinTone ("skin_02_01");
				} else if (character_name == "Character3") {
						characterOutfit.ChangeSkinTone ("skin_03_01");
				} else if (character_name == "Character4") {
						characterOutfit.ChangeSkinTone ("skin_04_01");
				}
	}


}
