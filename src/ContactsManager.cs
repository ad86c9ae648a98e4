/*
 * Drives the contacts screen: a click on a contact opens a profile pop-up filled from the clicked
 * object's name. The call and message buttons then do one of two things. For a new contact they
 * record it in the serialized data and load the matching scene; for a contact already used they
 * show a pop-up offering a repeat. The chosen contact, the scripted conversation for messaging and
 * a flag saying the next scene was entered from here live in static fields, so they outlive the
 * scene change. The name read in ClickContact is the key into both dictionaries, so ClickContact
 * has to run before PressCall, PressMessage or PressYes. The call field remembers which of the two
 * buttons raised the repeat pop-up, so PressYes can go to the right scene.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.EventSystems;


/*
The controller for the contacts activity.
 */
public class ContactsManager : MonoBehaviour
{
    //Stores the data to be serialized
    public SerializeData serializeData;

    /// <summary>
    /// Dimmed backdrop behind the pop-ups; ClickContact turns it on and Exit turns it off again.
    /// </summary>
    public GameObject darkContactScreen;
    /// <summary>
    /// Profile pop-up holding the name, description and photo; this class only ever shows it, in
    /// ClickContact.
    /// </summary>
    public GameObject contactPopUp;
    /// <summary>
    /// Repeat prompt, shown by PressCall or PressMessage when the contact is already in the saved
    /// list; ClickContact and PressNo hide it.
    /// </summary>
    public GameObject memberUsedPopUp;
    /// <summary>
    /// Filled from a Resources asset whose path is the contact's name.
    /// </summary>
    public Image profilePhoto;
    /// <summary>
    /// Receives the contact name with a star in front.
    /// </summary>
    public Text name;
    /// <summary>
    /// Receives the profile dictionary entry for the contact, also with a star in front.
    /// </summary>
    public Text profileInfo;
    /// <summary>
    /// Text of the repeat prompt, rewritten on each repeat so it names the current contact and says
    /// called or messaged.
    /// </summary>
    public Text memberUsed;
    /// <summary>
    /// True after PressCall and false after PressMessage; PressYes reads it to pick the scene.
    /// Since it starts false, a PressYes with neither press before it would go to messaging.
    /// </summary>
    bool call;

    /// <summary>
    /// Static so the value survives Application.LoadLevel; it is set true just before each scene
    /// load from here and reset to false in Start when this screen starts again.
    /// </summary>
    public static bool comingFromContacts;
    

    /// <summary>
    /// Description shown under the name, keyed by contact name; the keys must match the clicked
    /// object's name exactly, since the indexer throws KeyNotFoundException for any other name.
    /// </summary>
    Dictionary<string, string> profile = new Dictionary<string, string>()
    {
        {"Hoseok", "BTS dancer/rapper"},
        {"Jimin", "BTS dancer/singer"},
        { "Jin", "BTS singer"},
        { "Jungkook", "BTS singer/dancer"},
        { "Namjoon", "BTS leader/rapper"},
        { "Taehyung", "BTS singer/dancer"},
        { "Yoongi", "BTS rapper"},
    };


    int hearts;
    public HomeManager homeManager;

    /// <summary>
    /// The conversation handed to the message scene. PressMessage and PressYes store a reference to
    /// one of the per-contact static lists here, not a copy, so edits made through it change the
    /// shared list. The call path leaves it unchanged.
    /// </summary>
    public static List<List<string>> currentConvo = new List<List<string>>();
    /// <summary>
    /// Name of the clicked contact object, set by ClickContact and used as the key into profile,
    /// memberConvo and the saved lists of called and messaged members.
    /// </summary>
    public static string currentMember;
    /// <summary>
    /// Declared before the conversation lists so the static initializers, which run in textual
    /// order, see its value when they build their strings. Each concatenation happens once at type
    /// initialization, so assigning userName later does not change lines already built.
    /// </summary>
    public static string userName = "secretMessage";

    /*
        CONVERSATIONS EACH CONTACT SAYS THROUGHOUT THE WHOLE GAME
     */

    //Taehyung
    static List<string> vListOne = new List<string>()
    {
        "hey taehyungieeee",
        "yooo v",
    };
    /// <summary>
    /// In every conversation the lists at odd positions (first, third, fifth and so on) hold
    /// exactly two lines. The list after each pair holds at least two lines and, as here, often
    /// starts with two near-identical lines that differ only in punctuation or a trailing space.
    /// </summary>
    static List<string> vListTwo = new List<string>()
    {
        "OMG " + userName + "!!",
        "OMG " + userName + "!!!",
    };
    static List<string> vListThree = new List<string>()
    {
        "?? what is it",
        "WHAT",
    };
    static List<string> vListFour = new List<string>()
    {
        "...",
        "....",
        "Hi",
        "hahaha",
        "i miss you " + userName + " ;-;",
        "wont you come and visit me?",
        "im lonely without you in all these busy schedules :(",
        "jungkook wont give me any attention either",
        "hes to busy playing games lol",
        "help?",
    };
    static List<string> vListFive = new List<string>()
    {
        "awwww taehyugie im here for u ♥",
        "lol help with what?",
    };
    static List<string> vListSix = new List<string>()
    {
        "lol ty",
        ":( i miss u",
        "you wanna go out to eat?",
        "im only free rn since we dont have practice or anything",
        "plus im rly hungry ;;;",
    };
    static List<string> vListSeven = new List<string>()
    {
        "yessss lets goo",
        "sry i just ate",
    };
    static List<string> vListEight = new List<string>()
    {
        "yay ok lets get japchae",
        "T^T why",
        "im so hungry",
        "wheather is so nice rn too",
        "it makes me wanna go down to han river",
        "we should go too",
        "bike riding",
        "doesnt it sound nice ",
        userName + "?",
    };
    static List<string> vListNine = new List<string>()
    {
        "~yay sounds fun",
        "lol if u want i guess",
    };
    static List<string> vListTen = new List<string>()
    {
        "itll be fun ^o^",
        ":( u dont want to?",
        "anyways",
        "i was telling jimin how you always say that hes super cute and",
        "he started blushing lol",
        "cuz he thought you meant like CUTE cute",
        "not adorable cute u know",
        "so tbh i think he might like you or something lolll",
        "i dont blame him tho",
        "youre really cute ;)",
        "sooo we're still going eating right?",
    };
    static List<string> vListEleven = new List<string>()
    {
        "~of course!",
        "lol i guess",
    };
    static List<string> vListTwelve = new List<string>()
    {
        "yayy ok",
        ":( yea lets go",
        "alright then byeeee",
    };
    static List<string> vListThirteen = new List<string>()
    {
        "bye taehyungie~",
        "see ya",
    };
    static List<string> vListFourteen = new List<string>()
    {
        "^.<",
        "^.< ",
    };
    /// <summary>
    /// Fourteen lists, kept in the order of the conversation; memberConvo returns this list for the
    /// key "Taehyung".
    /// </summary>
    static List<List<string>> taehyungConvo = new List<List<string>>()
    {
        vListOne,
        vListTwo,
        vListThree,
        vListFour,
        vListFive,
        vListSix,
        vListSeven,
        vListEight,
        vListNine,
        vListTen,
        vListEleven,
        vListTwelve,
        vListThirteen,
        vListFourteen,
    };

    //Jimin
    static List<string> jiminListOne = new List<string>()
    {
        "Hey jimin watcha doin?",
        "hey",
    };
    static List<string> jiminListTwo = new List<string>()
    {
        "hey " + userName,
        "hey " + userName + " ",
        "we just finished rehearsal for music festival this weekend",
        "are you gonna come?",
        "exo is performing too",
    };
    static List<string> jiminListThree = new List<string>()
    {
        "EXO?? Then i HAVE to go",
        "I’ll go just for you Jimin~",
    };
    static List<string> jiminListFour = new List<string>()
    {
        "yahhh " + userName + " you're making me jealous...",
        "thats what i like to hear",
        "Bangtan will be happy if u go lol",
        "Jungkook and V keep saying that they miss u",
        "They want u to come over and play overwatch with them  LOL",
        "you should come over after the show",
        "Or you could just come over now~~~",
    };
    static List<string> jiminListFive = new List<string>()
    {
        "i want to but I’m busy with school",
        "jimin you sound scandalous *blush*",
    };
    static List<string> jiminListSix = new List<string>()
    {
        "School? Who cares about school come hang with us~~",
        "hahaa what? Im not saying anything wrong lol",
        "jhope says hi btw",
        "Lol they found out im texting u",
        "Sooo you coming to the show?",
    };
    static List<string> jiminListSeven = new List<string>()
    {
        "lol ok jimin",
        "nope sorry too busy",
    };
    static List<string> jiminListEight = new List<string>()
    {
        "ok so",
        " you cant say no to us",
        "youre coming !",
        "But i dont wanna see u fangirling over exo lol",
    };
    static List<string> jiminListNine = new List<string>()
    {
        "but…. Baekhyun is so dreamy ;-;",
        "only bts has my heart ",
    };
    static List<string> jiminListTen = new List<string>()
    {
        "lol dont let the rest of bangtan hear that, theyll get jealous",
        "that's right " + userName + "!",
        "Does this mean you can also hang after ?",
    };
    static List<string> jiminListEleven = new List<string>()
    {
        "i was planning on hanging with a friend",
        "well… i had plans with a friend ;;;",
    };
    /// <summary>
    /// userName appears here as a whole line by itself, not only inside a sentence.
    /// </summary>
    static List<string> jiminListTwelve = new List<string>()
    {
        "boyfriend?",
        "boyfriend? ",
        userName,
        "Why would u have a boyfriend when u got me baby?",
        "C’mon come hang with us~~~",
        "Jin is gonna cook",
        "You have to give me an  answer now cuz V is asking me to go play OW with him ;;;",
    };
    static List<string> jiminListThirteen = new List<string>()
    {
        "lol ok jimin I’ll go",
        "sorryyy",
    };
    static List<string> jiminListFourteen = new List<string>()
    {
        "good u rly should hang with us instead lol",
        "ok",
        "ill text you later",
    };
    static List<string> jiminListFifteen = new List<string>()
    {
        "lol ok bye jimin ^^",
        "bye",
    };
    static List<string> jiminListSixteen = new List<string>()
    {
        "bye " + userName,
        "bye~",
    };
    /// <summary>
    /// Sixteen lists, the longest of the seven conversations; memberConvo returns it for "Jimin".
    /// </summary>
    static List<List<string>> jiminConvo = new List<List<string>>()
    {
        jiminListOne,
        jiminListTwo,
        jiminListThree,
        jiminListFour,
        jiminListFive,
        jiminListSix,
        jiminListSeven,
        jiminListEight,
        jiminListNine,
        jiminListTen,
        jiminListEleven,
        jiminListTwelve,
        jiminListThirteen,
        jiminListFourteen,
        jiminListFifteen,
        jiminListSixteen,
    };

    //Jungkook
    static List<string> jungkookListOne = new List<string>()
    {
        "hey jungkook u busy?",
        "hey are u busy",
    };
    static List<string> jungkookListTwo = new List<string>()
    {
        "heyo " + userName + "~",
        "heyo " + userName + " ~",
        "no whats up?",
    };
    static List<string> jungkookListThree = new List<string>()
    {
        "just missin you ~~",
        "just wanted to talk to u :3",
    };
    static List<string> jungkookListFour = new List<string>()
    {
        "Kyaa u missed me?",
        "U missed me? cute~",
        "Don’t be so cute ;;; i have to focus on practice right now",
        "This new choreo is so difficult",
        "Its even taking jhope forever to get it right ;;",
    };
    static List<string> jungkookListFive = new List<string>()
    {
        "you should take a break",
        "hwaiting jungkook!~ ♥",
    };
    static List<string> jungkookListSix = new List<string>()
    {
        "lol i cant",
        "hwaiting~~",
        "Ill do my best ;;",
        "Are u still busy with school?? Or canu hang w us for a little?",
        "Jimin tells me u have too much work and thats why u cant hang",
        "Who cares about school " + userName + "~~~",
        "Hang with usss",
    };
    static List<string> jungkookListSeven = new List<string>()
    {
        ";;; you’re a bad influence jungkook",
        "how can u tell me this lol",
    };
    static List<string> jungkookListEight = new List<string>()
    {
        "Me??? But im so good for u",
        "what lol its true",
        "For real tho would u rather study??",
        "Or come chill with us while we learn this difficult choreo ;;",
        "ok " + userName + " have it your way ㅋㅋㅋ",
        "Btw youre making it to the music festival this weekend right?",
        "Your favorite group ever is performing~~~",
    };
    static List<string> jungkookListNine = new List<string>()
    {
        "got7 is gonna be there? O-O",
        "those HOTTIES bangtan boys will be there?",
    };
    static List<string> jungkookListTen = new List<string>()
    {
        ";;;;; really",
        "u got it babe; be there just for u ~",
        "no studying this weekend!! We’ll be waiting after the show",
        "see you there " + userName,
    };
    static List<string> jungkookListEleven = new List<string>()
    {
        "lol see u there jungkook",
        "lol whatever",
    };
    static List<string> jungkookListTwelve = new List<string>()
    {
        "bye bye~~~",
        "bye !",
    };
    /// <summary>
    /// Twelve lists, returned by memberConvo for "Jungkook".
    /// </summary>
    static List<List<string>> jungkookConvo = new List<List<string>>()
    {
        jungkookListOne,
        jungkookListTwo,
        jungkookListThree,
        jungkookListFour,
        jungkookListFive,
        jungkookListSix,
        jungkookListSeven,
        jungkookListEight,
        jungkookListNine,
        jungkookListTen,
        jungkookListEleven,
        jungkookListTwelve,
    };

    //Namjoon
    static List<string> namjoonListOne = new List<string>()
    {
        "hey namjoon~~",
        "hey",
    };
    static List<string> namjoonListTwo = new List<string>()
    {
        "have you been studying well " + userName + "?",
        "have you been studying well " + userName + " ?",
    };
    static List<string> namjoonListThree = new List<string>()
    {
        "yes dad lol",
        "studying?? Whats that",
    };
    static List<string> namjoonListFour = new List<string>()
    {
        "lol good",
        "Yah school is important u know",
        "What are u studying right now?",
        "You know i can always help u to study",
    };
    static List<string> namjoonListFive = new List<string>()
    {
        "we’re reading Demian",
        "its alllll math",
    };
    static List<string> namjoonListSix = new List<string>()
    {
        "Really? U know its what i wrote blood sweat & tears about",
        "I can help u ~",
        " u free rn?",
        "Want me to come over and help u study?",
        "I know allll about it",
        "I studied it a lot back in the day",
        "We can just study for a couple hours and then get dinner or something",
        "u up for that?",
    };
    static List<string> namjoonListSeven = new List<string>()
    {
        "yessss thank u namjoon",
        "ugh i dont wanna study tho",
    };
    static List<string> namjoonListEight = new List<string>()
    {
        "no problem " + userName,
        "lol why are u so bad",
        "ok then",
        "Btw bangtan is telling me that u can also make it to the music festival this weekend?",
    };
    static List<string> namjoonListNine = new List<string>()
    {
        "going just for namjoon~",
        "yea i think i can make it",
    };
    static List<string> namjoonListTen = new List<string>()
    {
        "lol im blushing",
        "cool we'll be waiting for you there then!",
    };
    static List<string> namjoonListEleven = new List<string>()
    {
        "ok bye namjoon ~",
        "lol ok",
    };
    static List<string> namjoonListTwelve = new List<string>()
    {
        "see ya!",
        "byee",
    };
    /// <summary>
    /// Twelve lists, returned by memberConvo for "Namjoon".
    /// </summary>
    static List<List<string>> namjoonConvo = new List<List<string>>()
    {
        namjoonListOne,
        namjoonListTwo,
        namjoonListThree,
        namjoonListFour,
        namjoonListFive,
        namjoonListSix,
        namjoonListSeven,
        namjoonListEight,
        namjoonListNine,
        namjoonListTen,
        namjoonListEleven,
        namjoonListTwelve,
    };

    //Jin
    static List<string> jinListOne = new List<string>()
    {
        "jin~~~",
        "heyo jin",
    };
    static List<string> jinListTwo = new List<string>()
    {
        "yes?? You called?",
        "heyooooooo",
        "What’s up?",
        "Couldn’t resist your handsome friend for this long?",
        "its okay " + userName + " i understand",
        "It can be difficult to resist these charms",
        "✧･ﾟ: *✧･ﾟ:* *:･ﾟ✧*:･ﾟ✧",
        "are u ok?",
    };
    static List<string> jinListThree = new List<string>()
    {
        "jin let’s go clubbing",
        "we need to hang",
    };
    static List<string> jinListFour = new List<string>()
    {
        "Oh yyeeeaaaaaaaa lets get turntttttt",
        "Shall we go clubbing?",
        "Ill keep u by my side allll night",
        ":･ﾟ✧we’ll:･ﾟ✧partaayyyyyyyy",
        "This sounds fun except i bet the rest of bangtan is gonna wanna come",
        "They get turnt a little bit too hard",
        "Lets keep it secret",
        "Otherwise the members will make it a little too lit >.>",
        "Expecially the maknae line",
        "Its ok tho we’ll make the entire club lit ~~",
    };
    static List<string> jinListFive = new List<string>()
    {
        "party monster jin",
        "lol",
    };
    static List<string> jinListSix = new List<string>()
    {
        "Yes i was quite the animal back in my day",
        "Don’t worry " + userName + " I know how to get turnt",
        "Alright its settled then",
        "We’re gonna rage all night long",
        "Of course i’m still a responsible eomma sooooooo",
        "We won’t do anything too crazy",
        "Kyaaa such a good idea!",
        "In the meantime tho…",
        "Do u know i think that jimin has a thing for u",
        "Ok ill tell u some top secret stuff right now " + userName + " >.>",
        "He was talking with V the other day and I overheard some stuff",
        "Long story short jimin was saying how he kind of confessed to you",
        "And I was just wonndderinngggggg",
        "How do u feel about it " + userName,
    };
    static List<string> jinListSeven = new List<string>()
    {
        "i love all of bangtan of course <3",
        "idk",
    };
    static List<string> jinListEight = new List<string>()
    {
        "Kyaaaa of course!",
        "….. Ok i guess u can keep it secret",
        "As long as you always love us",
        "Well lets not forget to go clubbing!!",
    };
    static List<string> jinListNine = new List<string>()
    {
        "ok see u later jin!",
        "yup!",
    };
    static List<string> jinListTen = new List<string>()
    {
        "byeee!~~",
        "bye!~",
    };
    /// <summary>
    /// Ten lists, returned by memberConvo for "Jin".
    /// </summary>
    static List<List<string>> jinConvo = new List<List<string>>()
    {
        jinListOne,
        jinListTwo,
        jinListThree,
        jinListFour,
        jinListFive,
        jinListSix,
        jinListSeven,
        jinListEight,
        jinListNine,
        jinListTen,
    };

    //Yoongi
    static List<string> yoongiListOne = new List<string>()
    {
        "yoongi ~",
        "sweet sweet suga ( ͡°⁄ ⁄ ͜⁄ ⁄ʖ⁄ ⁄ ͡°)",
    };
    static List<string> yoongiListTwo = new List<string>()
    {
        "whats up " + userName,
        "Ohmygod did you get that emote from V",
        "What’re you up to??",
        "I was just writing some lyrics",
        "Its been difficult lately",
        "A lot of work writing for this new album",
    };
    static List<string> yoongiListThree = new List<string>()
    {
        "take my energy ✧･ﾟ: *",
        "give me peak (˵ ͡° ͜ʖ ͡°˵)",
    };
    static List<string> yoongiListFour = new List<string>()
    {
        "lol thanks " + userName,
        "Lmao whats up with that emote u make it dirty",
        "It’s fine just it’s gonna be a while before iget all of it done",
        "Sooo im just gonna be staying up late",
        "Maybe you should stop by",
        "It’d help me to stay awake",
        "I really do have to finish this soon",
    };
    static List<string> yoongiListFive = new List<string>()
    {
        "gimme dat sweet suga ( ͡°⁄ ⁄ ͜⁄ ⁄ʖ⁄ ⁄ ͡°)",
        "lol well if you think itll help",
    };
    static List<string> yoongiListSix = new List<string>()
    {
        ".....",
        "Yea it would for sure",
        "So thats a yes right?",
        "Good can you stop by soon?",
        "I’m in the studio",
        "Namjooon is here too he can let you in",
    };
    static List<string> yoongiListSeven = new List<string>()
    {
        "alright sounds good !~",
        "ok",
    };
    static List<string> yoongiListEight = new List<string>()
    {
        "cool see you soon",
        "cool see u soon",
    };
    /// <summary>
    /// Eight lists, the shortest of the seven conversations; memberConvo returns it for "Yoongi".
    /// </summary>
    static List<List<string>> yoongiConvo = new List<List<string>>()
    {
        yoongiListOne,
        yoongiListTwo,
        yoongiListThree,
        yoongiListFour,
        yoongiListFive,
        yoongiListSix,
        yoongiListSeven,
        yoongiListEight,
    };

    //Hoseok
    static List<string> hoseokListOne = new List<string>()
    {
        "MY HOPE",
        "hey jhopee",
    };
    static List<string> hoseokListTwo = new List<string>()
    {
        "I am your hoppppeeee",
        "heyyyyy",
        "whats up?",
        "did you miss me?",
    };
    static List<string> hoseokListThree = new List<string>()
    {
        "of course",
        "lollll",
    };
    static List<string> hoseokListFour = new List<string>()
    {
        "Of course ~~~~",
        "u did ;)",
        "I’m your hope of course u missed me (◔◡◔✿)",
        "U know namjoon told me that you’ve been trying to learn choreo to DNA",
        "I didnt know lol",
        "You should really stop by out practice room",
        "I could help you to learn",
    };
    static List<string> hoseokListFive = new List<string>()
    {
        "awww but arent you busy",
        "lol thats okay",
    };
    static List<string> hoseokListSix = new List<string>()
    {
        "never too busy for " + userName,
        "lol okay",
        "I think it’d be fun",
        "And honestly i actually really wanna see you dance to DNA",
        "Ok next time im in practice room ill tell u",
        "And you need to stop by ill teach you step by step!",
        "I think jimin is a pretty good dance teacher too",
        "He can help you also",
        "Tbh jin is probably gonna wanna help you too lol",
        "Either way we’ll make sure that you learn it!",
    };
    static List<string> hoseokListSeven = new List<string>()
    {
        "tysm hobi!!",
        "ok",
    };
    static List<string> hoseokListEight = new List<string>()
    {
        "no problem !!",
        "cool",
        "just text me when you're free",
    };
    static List<string> hoseokListNine = new List<string>()
    {
        "alright talk to you later!!",
        "kk",
    };
    static List<string> hoseokListTen = new List<string>()
    {
        "bye " + userName + "~",
        "byee~",
    };
    /// <summary>
    /// Ten lists, returned by memberConvo for "Hoseok".
    /// </summary>
    static List<List<string>> hoseokConvo = new List<List<string>>()
    {
        hoseokListOne,
        hoseokListTwo,
        hoseokListThree,
        hoseokListFour,
        hoseokListFive,
        hoseokListSix,
        hoseokListSeven,
        hoseokListEight,
        hoseokListNine,
        hoseokListTen,
    };

    /// <summary>
    /// Per-instance map from contact name to that contact's static conversation. It has the same
    /// seven keys as profile, so a name that works in ClickContact also works in PressMessage and
    /// PressYes.
    /// </summary>
    Dictionary<string, List<List<string>>> memberConvo = new Dictionary<string, List<List<string>>>()
    {
        {"Hoseok", hoseokConvo},
        {"Jimin", jiminConvo},
        { "Jin", jinConvo},
        { "Jungkook", jungkookConvo},
        { "Namjoon", namjoonConvo},
        { "Taehyung", taehyungConvo},
        { "Yoongi", yoongiConvo},
    };

    /// <summary>
    /// Start runs each time this scene loads and its object starts, including on return from a call
    /// or message scene, so the static flag is cleared whenever the contacts screen comes back.
    /// </summary>
    public void Start()
    {
        //If player clicks the home button and exits then doesnt need to
        //return here im just putting it here as all just in case
        comingFromContacts = false;
    }

    //METHODS USED WHEN A USER CLICKS ON A CONTACT
    public void ClickContact()
    {
        // Shows the backdrop and profile pop-up, and hides any repeat prompt left open from the
        // previous contact.
        darkContactScreen.SetActive(true);
        contactPopUp.SetActive(true);
        memberUsedPopUp.SetActive(false);
        // The clicked button's GameObject name becomes the contact key, so each contact button
        // must be named exactly like a dictionary key, e.g. "Jimin".
        currentMember = EventSystem.current.currentSelectedGameObject.name;
        name.text = "☆ " + currentMember;
        // Example: a click on the object named "Jimin" shows "☆ Jimin" as the name and "☆ BTS
        // dancer/singer" as the info.
        profileInfo.text = "☆ " + profile[currentMember];
        // Resources.Load returns null when no Sprite exists at that path, which leaves the image
        // with no sprite rather than throwing.
        profilePhoto.sprite = Resources.Load<Sprite>(currentMember);
    }

    /// <summary>
    /// A call needs no conversation data here; only the first call to each member is recorded and
    /// saved.
    /// </summary>
    public void PressCall()
    {
        // Set before the check so that PressYes knows the repeat prompt came from the call button.
        call = true;

        //Checks if the current member has already been called this game
        if (!serializeData.membersCalled.Contains(currentMember)) 
        {
            // Raised only on the branch that leaves this scene.
            comingFromContacts = true;
            
            // The name is added and saved before the scene changes; a later PressCall that finds
            // it in membersCalled shows the repeat prompt instead of loading.
            serializeData.membersCalled.Add(currentMember);
            serializeData.Save();

            // Application.LoadLevel loads by scene name, so this string must match a scene in the
            // build settings.
            Application.LoadLevel("Phone Call");
        }
        // else is the player has already called, prompts to repeat it or not
        else
        {
            // Nothing is saved or loaded on this branch; the player's answer arrives through
            // PressYes, PressNo or Exit.
            memberUsedPopUp.SetActive(true);
            // Example for Jin: "You've already called Jin! Would you like to repeat the
            // conversation?"
            memberUsed.text = "You've already called " + currentMember + "! Would you like to repeat the conversation?";
        }
        
    }

    /// <summary>
    /// Same flow as PressCall, but it checks membersMessaged and also hands the chosen conversation
    /// to the message scene.
    /// </summary>
    public void PressMessage()
    {
        // Marks any repeat prompt raised below as coming from the message button.
        call = false;

        //Checks if the current member has already been messaged this game
        if (!serializeData.membersMessaged.Contains(currentMember))
        {
            comingFromContacts = true;

            // Recorded and saved before leaving, so the next PressMessage for this member takes
            // the repeat branch.
            serializeData.membersMessaged.Add(currentMember);
            serializeData.Save();

            // Must be set before LoadLevel so the message scene can read it from the static field;
            // for "Jimin" this is jiminConvo with its sixteen lists.
            currentConvo = memberConvo[currentMember];

            Application.LoadLevel("Message");
        }
        // else is the player has already messaged, prompts to repeat it or not
        else
        {
            memberUsedPopUp.SetActive(true);
            // Example for Yoongi: "You've already messaged Yoongi! Would you like to repeat the
            // conversation?"
            memberUsed.text = "You've already messaged " + currentMember + "! Would you like to repeat the conversation?";
        }
    }

    //THRE FOLLOWING 3 METHODS ARE USED WHEN A USER HAS ALREADY MESSAGED/CALLED A MEMBER
    //THIS ASKS "WOULD YOU LIKE TO REPEAT THE CONVERSATION?" FOR THE CALLING/MESSAGING
    //WITH THREE BUTTON OPTIONS: YES, NO, X (TOP LEFT)
    //So here is where you press yes
    public void PressYes()
    {
        // A repeat leaves the saved lists alone: nothing is added or saved, and only the scene is
        // loaded again.
        comingFromContacts = true;
        //Direct to proper acitivty
        if (call)
        {
            // The call path leaves currentConvo as it was.
            Application.LoadLevel("Phone Call");
        }
        else
        {
            // Set again here because currentConvo may still hold an earlier contact's
            // conversation. For example, after messaging Jimin and then repeating with Jin, it
            // must switch to jinConvo.
            currentConvo = memberConvo[currentMember];
            Application.LoadLevel("Message");
        }
    }

    //If use clicks no
    public void PressNo()
    {
        // Closes only the repeat prompt; the profile pop-up stays open so the player can pick call
        // or message again.
        memberUsedPopUp.SetActive(false);
    }

    //If user clicks exit
    public void Exit()
    {
        // Hides only the backdrop and leaves the pop-ups' own active states as they are;
        // ClickContact resets the repeat prompt the next time a contact is clicked.
        darkContactScreen.SetActive(false);
    }
}
