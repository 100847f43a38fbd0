/*
 * Draws a centred immediate-mode menu with Save, Cancel and privacy-policy buttons, and scales its
 * font sizes to the screen height. Start finds the GameScript object and refreshes its controls.
 * Closing the menu through Save or Cancel re-enables the controls and buttons objects, updates the
 * controls again and then deactivates this object.
 */
using UnityEngine;
using Prime31;
using UnityEngine.UI;

/// <summary>
/// Script for navigating GUI, used in the old GUI system. Old script.
/// </summary>

[ExecuteInEditMode]  
public class SettingsGUI : MonoBehaviour 
{
	public GameObject buttons;
	public GameObject controls;
	public GUISkin skin;
	
	private bool controlsTxt = false;
	
	private GameScript gameScript;
	
	private int fontSize = 50;
	
	void Start()
	{
		gameScript = GameObject.Find("GameScript").GetComponent<GameScript>();
		this.Refresh();
	}
	
	void OnGUI()
	{
		// Scales the base size of 50 by screen height over 1000: at 1080 pixels high the fonts
		// become 54, and at 720 pixels they become 36.
		float resMult = Screen.height / 1000f;
		
		GUI.skin = skin;
	    GUI.skin.button.fontSize = (int)(this.fontSize*resMult);
	    GUI.skin.box.fontSize = (int)(this.fontSize*resMult);
	    GUI.skin.label.fontSize = (int)(this.fontSize*resMult);
	    GUI.skin.textField.fontSize = (int)(this.fontSize*resMult);
	    GUI.skin.toggle.fontSize = (int)(this.fontSize*resMult);
	    
	    float width = Screen.width*0.75f;
		float height = Screen.height*0.75f;
		
		// The area covers 75% of each screen dimension and is offset by half its own size from the
		// screen centre, so it sits in the middle.
		GUILayout.BeginArea (new Rect(Screen.width/2 - width/2, Screen.height/2 - height/2, width, height));
		 	if(GUILayout.Button("Save settings"))
				this.Save();
			if(GUILayout.Button("Cancel"))
				this.Cancel();
			if(GUILayout.Button("Privacy policy (www page)"))
				this.PrivacyPolicy();
		GUILayout.EndArea ();
	}
	
	private void Refresh()
	{
		gameScript.UpdateControls();
	}
	
	private void Save()
	{
		this.CloseMenu();
	}
	
	private void PrivacyPolicy()
	{
		Application.OpenURL("http://www.privacy-info.example/privacypolicy.php");
	}
	
	private void Cancel()
	{
		Refresh();
		this.CloseMenu();
	}
	
	private void CloseMenu()
	{
		controls.SetActive(true);
		gameScript.UpdateControls();
		this.buttons.SetActive(true);
		this.gameObject.SetActive(false);	
	}
}
