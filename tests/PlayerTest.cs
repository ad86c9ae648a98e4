using System;
using System.IO;
using System.Linq;
using Assets.SimpleAndroidNotifications;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the app as the player example does: a new install (an empty data folder), Home loaded.
public abstract class PlayerTest
{
    protected PlayerTest()
    {
        // Each test gets its own empty data folder, so nothing saved by an earlier test is read
        // back as a previous install.
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", Directory.CreateTempSubdirectory().FullName);
        // These lists are static and outlive a test. Together with the disabled parallelization,
        // this keeps one test's notifications and output out of the next.
        NotificationManager.scheduled.Clear();
        Player.printed.Clear();
        Player.scenes = Program.Scenes;
        Player.Load("Home");
    }

    protected static T Script<T>()
    {
        // Single throws when the loaded scenes hold none or more than one script of this type.
        return Player.scripts.OfType<T>().Single();
    }

    protected static SerializeData Saved()
    {
        // A fresh instance read from disk shows what was actually saved, not what the scripts hold
        // in memory.
        SerializeData saved = new SerializeData();
        saved.Load();
        return saved;
    }

    protected static void FirstStart(string name, string bias)
    {
        Script<HomeManager>().userNameInput.text = name;
        Player.Tap("HomeManager", "EnterName");
        Player.Tap("HomeManager", "BiasClick", bias);
        // The first conversation shows after 1 second and the second after 4 in all, so both are
        // in the inbox on return.
        Player.Wait(4);
    }

    // taps a reply at each user's turn until the conversation is over
    protected static void Reply(string button, int turns)
    {
        for (int i = 0; i < turns; i++)
        {
            Player.Tap("ConversationManager", "ReplyClick", button);
            // Gives the member's answering lines time to play out before the next reply is tapped.
            Player.Wait(15);
        }
    }
}
