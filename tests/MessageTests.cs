/*
 * Follows text conversations through ConversationManager, opened either from an inbox panel or
 * from a contact. Each user's turn is answered with Reply, which taps one reply button and waits
 * 15 seconds for the member's lines. Asserts read the running transcript in messages and the reply
 * buttons, and the Jimin case ends by ringing into an incoming call.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MessageTests : PlayerTest
{
    [Fact]
    public void AnInboxConversationFollowsTheRepliesTappedToItsEnd()
    {
        // Opening the first panel takes that conversation out of the stored inbox, leaving one,
        // and the reply buttons stay hidden until the first line appears a second later.
        FirstStart("Mina", "Hoseok");
        Player.Tap("MessageManager", "MessageClick", "panelOne");
        Assert.Equal("Message", Player.scene);
        Assert.Single(Saved().conversations);
        ConversationManager chat = Script<ConversationManager>();
        Assert.Equal("Hoseok", chat.name.text);
        Assert.False(chat.replyOne.activeSelf);

        Player.Wait(1);
        Assert.Equal("Hoseok: hey watcha doin?\n", chat.messages.text);
        Assert.True(chat.replyOne.activeSelf);
        Assert.Equal("hey hobi! Nothin whats up?", chat.replyOneText.text);
        Assert.Equal("thinkin of you ;)", chat.replyTwoText.text);

        // Each reply picks a branch: after replyOne, the lines of the other branch never appear.
        // Three replyTwo turns end the conversation, hiding both buttons without leaving the
        // scene.
        Reply("replyOne", 1);
        Assert.Contains("Mina: hey hobi! Nothin whats up?\nHoseok: nothin just taking a break from practice\nHoseok: This new choreo is pretty difficult\n", chat.messages.text);
        Assert.DoesNotContain("hahaha really?", chat.messages.text);
        Reply("replyTwo", 1);
        Assert.Contains("Mina: lol i guess\nHoseok: cool\nHoseok: I think we could all use some of mina’s emotional support\n", chat.messages.text);

        Reply("replyTwo", 3);
        Assert.EndsWith("Mina: mmhmm\nHoseok: nice see ya~\n", chat.messages.text);
        Assert.False(chat.replyOne.activeSelf);
        Assert.False(chat.replyTwo.activeSelf);
        Assert.Equal("Message", Player.scene);

        // Back on Home, the opened conversation is gone and Namjoon moves up into the first panel,
        // leaving the second empty.
        Script<LoadScene>().destination = "Home";
        Player.Tap("LoadScene", "LoadNewScene");
        Assert.Equal("Namjoon (1)", Script<MessageManager>().panelOneMember.text);
        Assert.False(Script<MessageManager>().panelTwo.activeSelf);
    }

    [Fact]
    public void AContactConversationStartsWithTheUsersTurn()
    {
        // A conversation opened from contacts starts empty and waits for the user, with the second
        // button offering the opening line.
        FirstStart("Mina", "Hoseok");
        Player.Tap("ContactsManager", "ClickContact", "Jungkook");
        Player.Tap("ContactsManager", "PressMessage");
        ConversationManager chat = Script<ConversationManager>();
        Assert.Equal(string.Empty, chat.messages.text);
        Assert.True(chat.replyTwo.activeSelf);
        Assert.Equal("hey are u busy", chat.replyTwoText.text);

        Reply("replyTwo", 1);
        Assert.Equal("Mina: hey are u busy\nJungkook: heyo mina ~\nJungkook: no whats up?\n", chat.messages.text);
        Reply("replyOne", 5);
        Assert.EndsWith("Mina: lol see u there jungkook\nJungkook: bye bye~~~\n", chat.messages.text);
        Assert.Equal(3, ContactsManager.currentConvo[1].Count);
        Assert.Equal("Message", Player.scene);
    }

    [Fact]
    public void AfterJiminsInboxConversationJiminCalls()
    {
        // The ringtone is chosen before first start, so the call after Jimin's conversation rings
        // Butterfly; within 3.1 seconds it vibrates twice and plays no other sound.
        Player.Tap("RingtoneManager", "SongClick", "Butterfly");
        Player.Tap("RingtoneManager", "Select");
        FirstStart("Mina", "Jimin");
        Player.Tap("MessageManager", "MessageClick", "panelOne");
        Player.Wait(1);
        Reply("replyOne", 5);

        Assert.Equal("Phone Call", Player.scene);
        PhoneManager phone = Script<PhoneManager>();
        Assert.True(phone.incomingCall.activeSelf);
        Assert.True(phone.answer.activeSelf);
        Assert.Equal("Jimin", phone.name.text);
        Player.printed.Clear();
        Player.Wait(3.1f);
        Assert.Equal(2, Player.printed.Count(l => l == "~ vibrate"));
        Assert.Equal(new[] { "♪ ringtone plays Butterfly" }, Player.printed.Where(l => l.StartsWith("♪")));

        // Answering through the scene button opens On the Phone with a first line other than the
        // outgoing call's.
        Script<LoadScene>().destination = "On the Phone";
        Player.Tap("LoadScene", "LoadNewScene");
        Player.Wait(0.5f);
        Assert.Equal("Ah, i really didn’t think you would pick up", Script<OnPhoneManager>().subtitleText.text);
    }
}
