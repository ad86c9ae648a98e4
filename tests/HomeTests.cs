/*
 * Checks the Home scene: first start, the inbox panels and counter, scheduled notifications, later
 * conversations arriving on time, the screen buttons, ringtones and reset. Timing is tested by
 * moving stored times into the past or present, either through Save() and a reload or on the live
 * SerializeData while Home stays open, and then waiting. NotificationManager.scheduled holds each
 * notification sent.
 */
using System;
using System.Linq;
using Assets.SimpleAndroidNotifications;
using UnityEngine;
using Xunit;

public class HomeTests : PlayerTest
{
    [Fact]
    public void FirstStartShowsTheTwoFirstConversationsAndSchedulesTheRest()
    {
        // Name entry opens bias selection; the chosen bias writes first, marked with a heart.
        Script<HomeManager>().userNameInput.text = "Mina";
        Player.Tap("HomeManager", "EnterName");
        Assert.True(Script<HomeManager>().selectBias.activeSelf);
        Player.Tap("HomeManager", "BiasClick", "Jimin");
        MessageManager inbox = Script<MessageManager>();

        // Panels arrive in turn, the first by 1 second and the second by 4 seconds in all, each
        // with one new-message sound and one vibration, so two of each.
        Player.Wait(1);
        Assert.True(inbox.panelOne.activeSelf);
        Assert.False(inbox.panelTwo.activeSelf);
        Assert.Equal("Messages (1)", inbox.numberOfMessages.text);
        Player.Wait(3);
        Assert.True(inbox.panelTwo.activeSelf);
        Assert.Equal("Messages (2)", inbox.numberOfMessages.text);
        Assert.Equal(2, Player.printed.Count(l => l == "♪ newMSG plays newMSG"));
        Assert.Equal(2, Player.printed.Count(l => l == "~ vibrate"));

        Assert.Equal("Jimin ♥ (1)", inbox.panelOneMember.text);
        Assert.Equal("JiminCircle", inbox.panelOnePhoto.sprite.name);
        // Demo texts keep up to 28 characters and cut longer ones with three dots: mina why dont
        // you call me op is 28 characters, then comes ...
        Assert.Equal("mina why dont you call me op...", inbox.panelOneDemo.text);
        Assert.Equal("Namjoon (1)", inbox.panelTwoMember.text);
        Assert.Equal("i think jimin likes you lol", inbox.panelTwoDemo.text);

        // Each of the six later conversations gets a notification, none from the bias; the first
        // is due after 0.25 hours, printed as 00:15:00.
        Assert.Equal(6, NotificationManager.scheduled.Count);
        Assert.Equal("in 00:15:00: ☆BTS Messenger☆ NEW message from Jungkook! ♥", NotificationManager.scheduled[0]);
        Assert.DoesNotContain(NotificationManager.scheduled, n => n.Contains("Jimin"));

        SerializeData saved = Saved();
        // Message times are stored as absolute times; subtracting the install time gives the hours
        // 0.25, 1.5, 3, 4, 5 and 6, while two conversations sit in the inbox and six wait in
        // convos.
        Assert.Equal(new[] { 0.25, 1.5, 3, 4, 5, 6 }, saved.messageTimes.Select(t => (t - saved.appInstallTime).TotalHours));
        Assert.Equal("Mina", saved.userName);
        Assert.Equal("Jimin", saved.bias);
        Assert.Equal(2, saved.conversations.Count);
        Assert.Equal(6, saved.convos.Count);

        // Changing the live script without saving checks that Home notices a time coming due while
        // it is open, within 60 seconds.
        Script<SerializeData>().messageTimes[0] = DateTime.Now; // its time comes while Home is still open
        Player.Wait(60);
        Assert.True(inbox.panelThree.activeSelf);
        Assert.Equal("Jungkook (1)", inbox.panelThreeMember.text);
        Assert.Equal("Messages (3)", inbox.numberOfMessages.text);
    }

    [Fact]
    public void WhenTheBiasIsNamjoonTaehyungTellsWhoLikesYou()
    {
        FirstStart("Mina", "Namjoon");
        MessageManager inbox = Script<MessageManager>();
        Assert.Equal("Namjoon ♥ (1)", inbox.panelOneMember.text);
        Assert.Equal("Taehyung (1)", inbox.panelTwoMember.text);
        // With Namjoon as the bias Taehyung writes second; i think namjoon likes you lo is 28
        // characters, so the rest is cut.
        Assert.Equal("i think namjoon likes you lo...", inbox.panelTwoDemo.text);
    }

    [Fact]
    public void HomeButtonsSwitchTheShownScreen()
    {
        FirstStart("Mina", "Jin");
        HomeManager home = Script<HomeManager>();
        Player.Tap("HomeManager", "ContatctsClick");
        Assert.True(home.contactScreen.activeSelf);
        Assert.False(home.msgScreen.activeSelf);
        Player.Tap("HomeManager", "SettingsClick");
        Assert.True(home.infoScreen.activeSelf);
        Assert.False(home.contactScreen.activeSelf);
        Player.Tap("HomeManager", "MessagesClick");
        Assert.True(home.msgScreen.activeSelf);
        Assert.False(home.infoScreen.activeSelf);
    }

    [Fact]
    public void SavedGameComesBackOnTheNextStart()
    {
        FirstStart("Mina", "Yoongi");
        // Reloading Home with saved data skips name entry and the dark message cover and rebuilds
        // the same two panels from storage.
        Player.Load("Home");
        HomeManager home = Script<HomeManager>();
        MessageManager inbox = Script<MessageManager>();
        Assert.True(home.msgScreen.activeSelf);
        Assert.False(home.darkMsg.activeSelf);
        Assert.True(inbox.panelTwo.activeSelf);
        Assert.Equal("Yoongi ♥ (1)", inbox.panelOneMember.text);
        Assert.Equal("i think yoongi likes you lol", inbox.panelTwoDemo.text); // 28 characters: nothing cut
        Assert.Equal("Messages (2)", inbox.numberOfMessages.text);
    }

    [Fact]
    public void AConversationJoinsTheInboxOnceItsTimeHasCome()
    {
        FirstStart("Mina", "Jimin");
        SerializeData data = Script<SerializeData>();
        // A due time one minute past, saved before the reload, puts Jungkook in the third panel at
        // once, and only that one.
        data.messageTimes[0] = DateTime.Now.AddMinutes(-1);
        data.Save();

        Player.Load("Home");
        MessageManager inbox = Script<MessageManager>();
        Assert.Equal("Jungkook (1)", inbox.panelThreeMember.text);
        Assert.True(inbox.panelThree.activeSelf);
        Assert.False(inbox.panelFour.activeSelf);
        Assert.Equal("Messages (3)", inbox.numberOfMessages.text);

        Player.printed.Clear();
        Player.Wait(1);
        // messageTimes[1] becomes due about 1 second after loading, yet it is still absent 59
        // seconds after loading and present at 61, so it appears on a later check, not the moment
        // it is due.
        Script<SerializeData>().messageTimes[1] = DateTime.Now;
        Player.Wait(58);
        Assert.False(inbox.panelFour.activeSelf);
        Player.Wait(2);
        Assert.Equal("Taehyung (3)", inbox.panelFourMember.text);
        Assert.Equal("u miss me? ;)", inbox.panelFourDemo.text);
        Assert.True(inbox.panelFour.activeSelf);
        Assert.Contains("♪ newMSG plays newMSG", Player.printed);
        // Another minute brings no second sound and four stored conversations, so a due
        // conversation is added once, not on every check.
        Player.Wait(60);
        Assert.Equal(4, Saved().conversations.Count);
        Assert.Equal(1, Player.printed.Count(l => l == "♪ newMSG plays newMSG"));
    }

    [Fact]
    public void AfterADayEveryConversationIsInTheInboxAndTheSevenPanelsAreFilled()
    {
        FirstStart("Mina", "Jimin");
        SerializeData data = Script<SerializeData>();
        // Moving the install a day back makes every time due: two first conversations plus six
        // scheduled give 8, and the counter shows 8 though the panels stop at seven.
        data.appInstallTime = DateTime.Now.AddDays(-1);
        data.Save();

        Player.Load("Home");
        Assert.Equal(8, Saved().conversations.Count);
        Assert.Equal("Messages (8)", Script<MessageManager>().numberOfMessages.text);
        Assert.Equal("Hoseok (1)", Script<MessageManager>().panelSevenMember.text);
    }

    [Fact]
    public void WithNoConversationWaitingANoteSaysWhatComesNext()
    {
        FirstStart("Mina", "Jimin");
        SerializeData data = Script<SerializeData>();
        // An empty inbox with times still ahead shows the soon note; once every conversation is
        // used and all six times have passed, the note says the 6 hour period is over.
        data.conversations.Clear();
        data.Save();
        Player.Load("Home");
        Assert.True(Script<MessageManager>().noNewMessages.activeSelf);
        Assert.StartsWith("*BTS will text you soon!", Script<MessageManager>().timePeriodEnded.text);

        data = Script<SerializeData>();
        data.usedConversations.AddRange(data.convos);
        for (int i = 0; i < 6; i++)
        {
            data.messageTimes[i] = DateTime.Now.AddHours(-1);
        }
        data.Save();
        Player.Load("Home");
        Assert.StartsWith("*The 6 hour time period of this app has ended!", Script<MessageManager>().timePeriodEnded.text);
    }

    [Fact]
    public void RingtoneIsPreviewedSelectedAndSaved()
    {
        RingtoneManager ringtones = Script<RingtoneManager>();
        // Opening ringtones stops the background music, a tapped song plays as a preview, Select
        // saves it and shows a notice gone after 2 seconds, and leaving starts the music again.
        Player.Tap("HomeManager", "RingtoneClick");
        Assert.Contains("♪ bgMusic stops", Player.printed);
        Assert.True(Script<HomeManager>().ringtoneScreen.activeSelf);

        Player.Tap("RingtoneManager", "SongClick", "Best of Me");
        Assert.Contains("♪ Ringtones plays Best of Me", Player.printed);
        Player.Tap("RingtoneManager", "Select");
        Assert.Equal("Best of Me", Saved().ringtone);
        Assert.True(ringtones.setRingtone.activeSelf);
        Player.Wait(2);
        Assert.False(ringtones.setRingtone.activeSelf);

        Player.Tap("HomeManager", "RingtoneExit");
        Assert.Contains("♪ bgMusic plays bgMusic", Player.printed);
        Assert.False(Script<HomeManager>().ringtoneScreen.activeSelf);
    }

    [Fact]
    public void SelectWithNoSongTappedDoesNothing()
    {
        // Without a song tapped, Select shows no notice and the saved ringtone stays empty.
        Player.Tap("HomeManager", "RingtoneClick");
        Player.Tap("RingtoneManager", "Select");
        Assert.False(Script<RingtoneManager>().setRingtone.activeSelf);
        Assert.Equal(string.Empty, Saved().ringtone);
    }

    [Fact]
    public void ResetGameClearsEverythingAndStartsAtNameEntry()
    {
        FirstStart("Mina", "Jimin");
        // Cancel only closes the confirmation. Yes cancels every notification and loads Home
        // again, which with the constructor's load prints two scene loads; name entry shows, no
        // panel does, and the cleared data keeps six message times.
        Player.Tap("HomeManager", "ResetGame");
        Assert.True(Script<HomeManager>().resetGame.activeSelf);
        Player.Tap("HomeManager", "ResetGameCancel");
        Assert.False(Script<HomeManager>().resetGame.activeSelf);

        Player.Tap("HomeManager", "ResetGame");
        Player.Tap("HomeManager", "ResetGameYes");
        Assert.Empty(NotificationManager.scheduled);
        Assert.Equal(2, Player.printed.Count(l => l == ">> scene Home"));
        HomeManager home = Script<HomeManager>();
        Assert.True(home.enterName.activeSelf);
        Assert.False(home.selectBias.activeSelf);
        Assert.False(Script<MessageManager>().panelOne.activeSelf);
        SerializeData saved = Saved();
        Assert.Equal(string.Empty, saved.userName);
        Assert.False(saved.popUpsShown);
        Assert.Empty(saved.conversations);
        Assert.Equal(6, saved.messageTimes.Count);
    }
}
