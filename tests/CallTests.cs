/*
 * Drives the contact, call and ad screens with Player taps and timed waits, then checks the shown
 * texts, the loaded scene and the lines in Player.printed, where sounds, vibrations and ads
 * appear. Saved() loads a new SerializeData from storage, so its asserts see only what was
 * written, while Script<T>() returns the live script of the current scene.
 */
using UnityEngine;
using Xunit;

public class CallTests : PlayerTest
{
    [Fact]
    public void AContactShowsItsProfileAndOpensAMessageOrACall()
    {
        // Profile texts are expected with a star before them, while the photo sprite keeps the
        // bare member name.
        FirstStart("Mina", "Jimin");
        ContactsManager contacts = Script<ContactsManager>();
        Player.Tap("ContactsManager", "ClickContact", "Jin");
        Assert.True(contacts.contactPopUp.activeSelf);
        Assert.Equal("☆ Jin", contacts.name.text);
        Assert.Equal("☆ BTS singer", contacts.profileInfo.text);
        Assert.Equal("Jin", contacts.profilePhoto.sprite.name);

        // currentConvo is static, so the opened conversation can still be read after the scene has
        // changed.
        Player.Tap("ContactsManager", "PressMessage");
        Assert.Equal("Message", Player.scene);
        Assert.Equal("jin~~~", ContactsManager.currentConvo[0][0]);

        // Home is reloaded to reach the contact popup again; the call must then be in the stored
        // data, not only in memory.
        Player.Load("Home");
        Player.Tap("ContactsManager", "ClickContact", "Jin");
        Player.Tap("ContactsManager", "PressCall");
        Assert.Equal("Phone Call", Player.scene);
        Assert.Equal(new[] { "Jin" }, Saved().membersCalled);
    }

    [Fact]
    public void AMemberAlreadyCalledOrMessagedAsksToRepeat()
    {
        // The first call goes straight through; a second call to the same member stays on Home and
        // asks first.
        FirstStart("Mina", "Jimin");
        Player.Tap("ContactsManager", "ClickContact", "Yoongi");
        Player.Tap("ContactsManager", "PressCall");
        Player.Load("Home");
        ContactsManager contacts = Script<ContactsManager>();
        Player.Tap("ContactsManager", "ClickContact", "Yoongi");
        Player.Tap("ContactsManager", "PressCall");
        Assert.Equal("Home", Player.scene);
        Assert.True(contacts.memberUsedPopUp.activeSelf);
        Assert.Equal("You've already called Yoongi! Would you like to repeat the conversation?", contacts.memberUsed.text);
        // No hides only the repeat question; Exit is still needed to close the dark contact screen
        // behind it.
        Player.Tap("ContactsManager", "PressNo");
        Assert.False(contacts.memberUsedPopUp.activeSelf);
        Player.Tap("ContactsManager", "Exit");
        Assert.False(contacts.darkContactScreen.activeSelf);

        Player.Tap("ContactsManager", "ClickContact", "Yoongi");
        Player.Tap("ContactsManager", "PressCall");
        // Yes goes on to the call and leaves comingFromContacts set; messages get the same
        // question, worded as messaged.
        Player.Tap("ContactsManager", "PressYes");
        Assert.Equal("Phone Call", Player.scene);
        Assert.True(ContactsManager.comingFromContacts);

        Player.Load("Home");
        Player.Tap("ContactsManager", "ClickContact", "Hoseok");
        Player.Tap("ContactsManager", "PressMessage");
        Player.Load("Home");
        Player.Tap("ContactsManager", "ClickContact", "Hoseok");
        Player.Tap("ContactsManager", "PressMessage");
        Assert.Equal("You've already messaged Hoseok! Would you like to repeat the conversation?", Script<ContactsManager>().memberUsed.text);
        Player.Tap("ContactsManager", "PressYes");
        Assert.Equal("Message", Player.scene);
    }

    [Fact]
    public void AnOutgoingCallDialsThenPlaysEachLineUntilEndCall()
    {
        FirstStart("Mina", "Jimin");
        Player.Tap("ContactsManager", "ClickContact", "Hoseok");
        Player.Tap("ContactsManager", "PressCall");
        PhoneManager phone = Script<PhoneManager>();
        Assert.True(phone.calling.activeSelf);
        Assert.False(phone.incomingCall.activeSelf);
        Assert.Equal("Hoseok", phone.name.text);
        Assert.Contains("♪ dialing plays dialing", Player.printed);

        // Waits add up: 5.5 seconds of dialing reach On the Phone, 0.6 more bring the first line
        // with its voice clip and waves, and 3 more turn the waves off.
        Player.Wait(5.5f);
        Assert.Equal("On the Phone", Player.scene);
        OnPhoneManager onPhone = Script<OnPhoneManager>();
        Assert.Equal("☆ Hoseok", onPhone.name.text);
        Player.Wait(0.6f);
        Assert.Equal("my favorite girl called (♥)", onPhone.subtitleText.text);
        Assert.Contains("♪ voiceAudio plays jhope1", Player.printed);
        Assert.True(onPhone.audioWaves.enabled);
        Player.Wait(3);
        Assert.False(onPhone.audioWaves.enabled);

        // Each tap moves to the next line, and the 0.1 second wait lets the subtitle update; one
        // tap plus eight more reach the last line, and 4 seconds after it the End Call prompt
        // replaces it.
        Player.Tap("OnPhoneManager", "NextAudioClip");
        Player.Wait(0.1f);
        Assert.Equal("Ahh… it’s difficult to stay away, right?", onPhone.subtitleText.text);
        for (int i = 0; i < 8; i++)
        {
            Player.Tap("OnPhoneManager", "NextAudioClip");
            Player.Wait(0.1f);
        }
        Assert.Equal("talk to you later~ let’s see each other soon", onPhone.subtitleText.text);
        Player.Wait(4);
        Assert.Equal("Press \"End Call\" to return home", onPhone.subtitleText.text);

        // Ending the call shows an ad, seen as the printed ad line, and returns to Home.
        Player.Tap("OnPhoneManager", "EndCall");
        Assert.Contains("[ad] an ad is shown", Player.printed);
        Assert.Equal("Home", Player.scene);
    }

    [Fact]
    public void DisplayAdShowsAnAd()
    {
        // memberName is static and is set before loading, since this scene is entered directly
        // rather than through a contact.
        OnPhoneManager.memberName = "Jungkook";
        Player.Load("On the Phone");
        Player.Tap("DisplayAd", "ShowAd");
        Assert.Contains("[ad] an ad is shown", Player.printed);
    }

    [Fact]
    public void ASceneButtonLoadsItsDestination()
    {
        // A new install has no saved ringtone, yet Best of Me is expected to ring; destination is
        // set on the live LoadScene before the tap.
        OnPhoneManager.memberName = "Taehyung";
        Player.Load("Phone Call");
        Assert.Contains("♪ ringtone plays Best of Me", Player.printed);
        Script<LoadScene>().destination = "Home";
        Player.Tap("LoadScene", "LoadNewScene");
        Assert.Equal("Home", Player.scene);
    }
}
