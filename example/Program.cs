// The player example: plays the Unity player's part. It names the four scenes and their scripts,
// loads Home, and reads commands from standard input, one a line:
//   tap <Script>.<Method> [name]   type <Script>.<field> <text>   wait <seconds>   show   quit
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Maps each scene name, as passed to Player.Load or Application.LoadLevel, to the scripts
    /// Player creates for it. Order matters: Player calls Start in array order and wires each
    /// script-typed field to the first script of that type.
    /// </summary>
    public static readonly Dictionary<string, Type[]> Scenes = new Dictionary<string, Type[]>
    {
        { "Home", new[] { typeof(SerializeData), typeof(HomeManager), typeof(ScheduleConversations), typeof(MessageManager), typeof(ContactsManager), typeof(RingtoneManager) } },
        { "Message", new[] { typeof(ConversationManager), typeof(LoadScene) } },
        { "Phone Call", new[] { typeof(SerializeData), typeof(PhoneManager), typeof(LoadScene) } },
        { "On the Phone", new[] { typeof(OnPhoneManager), typeof(DisplayAd), typeof(LoadScene) } },
    };

    static void Main()
    {
        // Must be set before Load; otherwise Open finds no "Home" and prints "no scene named
        // Home".
        Player.scenes = Scenes;
        Player.Load("Home");
        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            // A limit of three parts keeps spaces in the last word. For example, "type
            // ConversationManager.name Hello there" gives "type", "ConversationManager.name" and
            // "Hello there".
            string[] words = line.Trim().Split(' ', 3);
            // Only a target with exactly one dot gives two parts; any other shape falls through to
            // the usage line.
            string[] target = words.Length > 1 ? words[1].Split('.') : new string[0];
            float seconds;
            if (words[0] == "tap" && target.Length == 2)
            {
                Player.Tap(target[0], target[1], words.Length > 2 ? words[2] : null);
            }
            else if (words[0] == "type" && target.Length == 2 && words.Length == 3)
            {
                Type(target[0], target[1], words[2]);
            }
            else if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
            {
                Player.Wait(seconds);
            }
            else if (words[0] == "show")
            {
                Show();
            }
            else if (words[0] != string.Empty)
            {
                Console.WriteLine("? commands: tap <Script>.<Method> [name] | type <Script>.<field> <text> | wait <seconds> | show | quit");
            }
        }
    }

    // typing into an input: a Text field's text, or a string field
    static void Type(string script, string field, string text)
    {
        // Gives null when the current scene has no script of that class name; that leads to the
        // "no input" message.
        MonoBehaviour target = Player.scripts.FirstOrDefault(s => s.GetType().Name == script);
        // GetField with only a name finds public fields alone, so private fields cannot be typed
        // into.
        FieldInfo input = target?.GetType().GetField(field);
        // A Text field holds the placeholder Player wired for that type and name. Setting its text
        // is therefore seen by every script in the scene that shares it.
        if (input != null && input.FieldType == typeof(Text))
        {
            ((Text)input.GetValue(target)).text = text;
        }
        else if (input != null && input.FieldType == typeof(string))
        {
            input.SetValue(target, text);
        }
        else
        {
            Console.WriteLine("no input " + script + "." + field + " in " + Player.scene);
        }
    }

    static void Show()
    {
        Console.WriteLine("scene: " + Player.scene);
        Console.WriteLine("active: " + string.Join(", ", Player.objects.Values.OfType<GameObject>().Where(g => g.activeSelf).Select(g => g.name)));
        // Only Text with non-empty text, Image with a sprite and enabled Animator objects are
        // printed; other entries are skipped.
        foreach (UnityEngine.Object o in Player.objects.Values)
        {
            if (o is Text text && text.text != string.Empty)
            {
                Console.WriteLine("  " + o.name + ": " + text.text);
            }
            else if (o is Image image && image.sprite != null)
            {
                Console.WriteLine("  " + o.name + ": [" + image.sprite.name + "]");
            }
            else if (o is Animator animator && animator.enabled)
            {
                Console.WriteLine("  " + o.name + ": on");
            }
        }
    }
}
