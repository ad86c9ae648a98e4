/*
 * Runs the home screen. Start loads saved data, hides the side panels, and opens the message
 * screen only if the first-run popups were finished. The navigation handlers swap the active panel
 * through currentScreen, which must already hold a panel when they run. On first run, EnterName
 * and then BiasClick store the name and bias, save, and open messages. ResetGameYes wipes the
 * saved state and reloads Home.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Assets.SimpleAndroidNotifications; 
using Assets; 

public class HomeManager : MonoBehaviour {
	//screens
	public GameObject currentScreen;

	//text
	public Text userNameInput;
	public Text heartText;
	public Text userNameHearts;
	//buttons
	public GameObject setRingtone;
	//screens
	public GameObject infoScreen;
	public GameObject ringtoneScreen;
	public GameObject darkMsg;
	public GameObject msgScreen;
    public GameObject contactScreen;
    public GameObject darkContacts;
	//bias handler

	public GameObject selectBias;

	public GameObject enterName;
    public GameObject resetGame;
	public MessageManager messageManager;

    public SerializeData serializeData;
    public AudioSource bgMusic;

	// Use this for initialization
	void Start () {

		// Load must come before the popUpsShown check below, because that flag comes from saved
		// data.
		serializeData.Load();
        resetGame.SetActive(false);
        setRingtone.SetActive(false);
        contactScreen.SetActive(false);
        infoScreen.SetActive(false);
        ringtoneScreen.SetActive(false);
        msgScreen.SetActive(false);
        darkContacts.SetActive(false);
        // After the popups are done, the dark overlay is hidden and messages open at once.
        // Otherwise the bias picker stays hidden until EnterName shows it.
        if (serializeData.popUpsShown == true)
		{
			darkMsg.SetActive(false);
			currentScreen = msgScreen;
			msgScreen.SetActive(true);
		}
        else
        {
            selectBias.SetActive(false);
        }
	}
    
    public void ButtonClick()
    {

    }

    public void MessagesClick()
    {
        currentScreen.SetActive(false);
        currentScreen = msgScreen;
        currentScreen.SetActive(true);
    }

    public void ContatctsClick()
    {
        currentScreen.SetActive(false);
        currentScreen = contactScreen;
        currentScreen.SetActive(true);
    }

	public void SettingsClick()
    {
        currentScreen.SetActive(false);
        currentScreen = infoScreen;
        currentScreen.SetActive(true);
    }

    public void RingtoneClick()
    {
		// Background music stops while the ringtone panel is open, and RingtoneExit starts it
		// again.
		bgMusic.Stop();
        ringtoneScreen.SetActive(true);
		setRingtone.SetActive(false);
    }

	public void RingtoneExit()
	{
		bgMusic.Play();
		ringtoneScreen.SetActive(false);
	}

    //called in enter name popup
	public void EnterName()
	{
		// The name is only held in memory here; it is written out by the Save in BiasClick.
		serializeData.userName = userNameInput.text;
		enterName.SetActive(false);
		selectBias.SetActive(true);
	}

    public void BiasClick()
    {
        // The stored bias is the clicked button's GameObject name, so button names in the scene
        // become the saved values.
        string buttonName = EventSystem.current.currentSelectedGameObject.name;
        serializeData.bias = buttonName;
        serializeData.popUpsShown = true;
        serializeData.Save();
		darkMsg.SetActive(false);
		SetIntroScreen();

	}

    private void SetIntroScreen()
    {
        currentScreen = msgScreen;
        msgScreen.SetActive(true);
        messageManager.MessageDisplay();
    }
		
    //settings
	public void ResetGame()
	{
		resetGame.SetActive(true);
	}
    public void ResetGameYes()
	{
        // The saved fields go back to their first-run values and are saved, so Start takes the
        // first-run branch after the reload.
        serializeData.conversations.Clear();
        serializeData.usedConversations.Clear();
        serializeData.membersCalled.Clear();
        serializeData.membersMessaged.Clear();
        serializeData.userName = string.Empty;
        serializeData.bias = string.Empty;
        serializeData.ringtone = string.Empty;
        serializeData.phoneCount = 0;
        serializeData.popUpsShown = false;
        serializeData.introMessagesShown = false;
        serializeData.messageTimes.Clear();
        serializeData.convos.Clear();
        // Scheduled notifications are cancelled so none from the old game fire after a reset.
        Assets.SimpleAndroidNotifications.NotificationManager.CancelAll();
        serializeData.Save();
		Application.LoadLevel("Home");
	}

	public void ResetGameCancel()
	{
		resetGame.SetActive(false);
	}
}
