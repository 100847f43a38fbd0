/*
 * Shows the installed and the new version with a description, and offers to open the store page
 * for the current platform. Either button hides the panel. If the reminder toggle is off, either
 * button also saves a PlayerPrefs flag for the new version.
 */
using UnityEngine;
using UnityEngine.UI;

public class newVersionPanel : MonoBehaviour
{
	public string platform;
	public string installedVersion;
	public string newVersion;
	public string description;
	
	public Text descriptionField;
    public Toggle reminder;

    // Use this for initialization
    void Start ()
	{
		descriptionField.text = "Your version: " + installedVersion + ", new available version: " + newVersion + ".\n" + description;
	}
	
	public void ClickYes()
	{
		//Launch AppStore/PlayStore
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			Application.OpenURL("https://itunes.apple.com/us/app/javelin-summer/idYOUR_APP_STORE_ID?mt=8"); //App store
		}
		else if(Application.platform == RuntimePlatform.Android)
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_PACKAGE_NAME"); //PlayStore
		}

        // The key includes the new version, e.g. "doNotRemindOfNewVersion_2.1", so each version
        // gets its own flag.
        if(!reminder.isOn)
        {
            PlayerPrefs.SetString("doNotRemindOfNewVersion_" + this.newVersion, "true");
        }
		
		this.gameObject.SetActive(false);
	}
	
	public void ClickNo()
	{
        if (!reminder.isOn)
        {
            PlayerPrefs.SetString("doNotRemindOfNewVersion_" + this.newVersion, "true");
        }
        this.gameObject.SetActive(false);
	}
}
