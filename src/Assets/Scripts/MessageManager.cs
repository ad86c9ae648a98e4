/*
 * Drives a chat-inbox screen: it decides which scripted conversations are due, shows up to seven
 * of them as preview panels, and passes the one the player taps to the "Message" scene. Each
 * conversation is a list of string groups, and each group is a static list of lines; the first
 * line of a conversation's first group tells FindMember who sent it. MessageDisplay runs the
 * first-time flow: it queues the favourite member's conversation, schedules six local
 * notifications and reveals panels one at a time. On later loads, Start and the once-a-minute
 * CheckForMessages compare the clock with the saved message times and move newly due conversations
 * into the pending list. All persistent state lives in serializeData, and SetPanels redraws the
 * previews from its pending list.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Assets.SimpleAndroidNotifications;

/// <summary>
/// MonoBehaviour whose public fields are wired up in the Unity inspector; most of its state lives
/// in the serializeData component and in static fields that persist across scene loads.
/// </summary>
public class MessageManager : MonoBehaviour
{
    /// <summary>
    /// Seven panel sets follow, each with a panel object, a sender photo, a sender-name label and a
    /// preview label. Start packs each set into panelValues in the order photo, member, preview,
    /// and SetPanels reads them back by those indices.
    /// </summary>
    public GameObject panelOne;
    public Image panelOnePhoto;
    public Text panelOneMember;
    public Text panelOneDemo;
    public GameObject panelTwo;
    public Image panelTwoPhoto;
    public Text panelTwoMember;
    public Text panelTwoDemo;
    public GameObject panelThree;
    public Image panelThreePhoto;
    public Text panelThreeMember;
    public Text panelThreeDemo;
    public GameObject panelFour;
    public Image panelFourPhoto;
    public Text panelFourMember;
    public Text panelFourDemo;
    public GameObject panelFive;
    public Image panelFivePhoto;
    public Text panelFiveMember;
    public Text panelFiveDemo;
    public GameObject panelSix;
    public Image panelSixPhoto;
    public Text panelSixMember;
    public Text panelSixDemo;
    public GameObject panelSeven;
    public Image panelSevenPhoto;
    public Text panelSevenMember;
    public Text panelSevenDemo;

    /// <summary>
    /// Header label, written as "Messages (n)", where n is the pending count in SetPanels or the
    /// number revealed so far in WaitMessage.
    /// </summary>
    public Text numberOfMessages;

    /// <summary>
    /// Static initializers run in textual order, so the conversation lists below embed this exact
    /// text when the type is first used. SetPanels replaces it with the saved player name in the
    /// preview text, and FindMember compares first lines against the text with it embedded.
    /// </summary>
    public static string userName = "secretMessage";
    /// <summary>
    /// Embedded the same way as userName. SetPanels replaces it with the saved favourite's name in
    /// previews, and FindMember matches it inside the first line of biasLikeYou.
    /// </summary>
    public static string bias = "foobar";

    /// <summary>
    /// Counts the panels WaitMessage has revealed during the first-time flow. It starts at zero on
    /// each load, so it only drives the header during that reveal.
    /// </summary>
    int messagesShown = 0; //variable for counting for Messages text

    //hoseok conversation
    static List<string> hoseokListOne = new List<string>() {"hey watcha doin?"};
    static List<string> hoseokListTwo = new List<string>() {"hey hobi! Nothin whats up?", "thinkin of you ;)"};
    static List<string> hoseokListThree = new List<string>() {"nothin just taking a break from practice", "hahaha really? i was just takin a break", "This new choreo is pretty difficult", "I need some emotional support u know >.>", "You should…", "You know", "Stop by and give me support lol","For real i need it", "Plus i promise jin will make you laugh", "Namjoon too  lol"};
    static List<string> hoseokListFour = new List<string>() {"yasssss", "lol i guess"};
    static List<string> hoseokListFive = new List<string>() {"yay awesome","cool","I think we could all use some of "+userName+"’s emotional support","I think itll lift the spirits", "We gotta learn this fast but yea its pretty difficult", "On top of that we have schedule sooo", "Yes u should stop by quickly lol", "And we can go eat after", "Have u eaten yet"};
    static List<string> hoseokListSix = new List<string>() {"yup", "nope!"};
    static List<string> hoseokListSeven = new List<string>() {"Awwwww :(", "Ok awesome we’ll go out then", "Bangtan will be happy to see u", "Dont tell yoongi i told u this but", "I think that he may have a crush on you or something", "Hes saying how he misses youu and how its not fair that", "Namjjoon can spend more time with you cuz he helps u study", "lol"};
    static List<string> hoseokListEight = new List<string>() {"sweet sweet suga ( ͡°⁄ ⁄ ͜⁄ ⁄ʖ⁄ ⁄ ͡°)", "awww that’s sweet"};
    static List<string> hoseokListNine = new List<string>() {"lol do u like him too??", "Well its normal all of bangtan seems to like you anyway", "Ok then i guess i’ll see you soon right?"};
    static List<string> hoseokListTen = new List<string>() {"yes!!", "mmhmm"};
    static List<string> hoseokListEleven = new List<string>() {"nice! see ya", "nice see ya~"};

    /// <summary>
    /// The group order here is the order the conversation runs in. Only group 0 is read in this
    /// class: SetPanels counts its lines and previews its last one.
    /// </summary>
    static List<List<string>> hoseokConvo = new List<List<string>>() {hoseokListOne, hoseokListTwo, hoseokListThree,hoseokListFour,hoseokListFive,
    hoseokListSix,hoseokListSeven,hoseokListEight,hoseokListNine,hoseokListTen,hoseokListEleven};

    //jimin conversation
    static List<string> jiminListOne = new List<string>() { userName+" why dont you call me oppa?" };
    static List<string> jiminListTwo = new List<string>() { "oppa? lol", "jimin oppaaa~~~~" };
    static List<string> jiminListThree = new List<string>() { "are u too shy to call me oppa?","yea that's right im your oppa", "you always call other guys oppa tho",
      "\"Yoongi oppa\"\"Namjoon oppa~~~\"",
      "It makes me jealous lol", "cant i be your only oppa?" };
    static List<string> jiminListFour = new List<string>() { "but jimin is my only oppa", "lol jimin what are you talking about" };
    static List<string> jiminListFive = new List<string>() {
      "say it again "+userName, "haha i guess youre right", "anyways ;;;", "have u been staying warm?","wheather has been so cold lately",
      "yoongi goes into jhopes room to sleep now lol", "I guess his room is too cold", "jungkook and v stay together too","so im all lonely 'n cold :("};
    static List<string> jiminListSix = new List<string>() { "feelsbadman", "*gives u cuddles*" };
    static List<string> jiminListSeven = new List<string>() { "yeah feelsbad haha", "lol thanks "+userName+" now im warm cuz of u", " srsly tho cant you come over ?", "I'm your oppa arent I?"};
    static List<string> jiminListEight = new List<string>() { "lol you sound scandalous", "*cuddles harder*" };
    static List<string> jiminListNine = new List<string>() { "what i just want cuddles its cold :(", "i want REAL cuddles "+userName+"lol", "whatever ill just go with v and jungkook then", "since u dont wanna come over"};
    static List<string> jiminListTen = new List<string>() { "lol ok bye jimin *cuddles*", "see ya" };
    static List<string> jiminListEleven = new List<string>() { "bye~", "bye~ " };

    /// <summary>
    /// Its first line evaluates to "secretMessage why dont you call me oppa?", and FindMember maps
    /// that exact string to "Jimin".
    /// </summary>
    static List<List<string>> jiminConvo = new List<List<string>>() { jiminListOne, jiminListTwo, jiminListThree, jiminListFour, jiminListFive, jiminListSix,
    jiminListSeven, jiminListEight, jiminListNine,jiminListTen, jiminListEleven };

    //jin conversation
    static List<string> jinListOne = new List<string>() { "What does a couch say to another couch at the side of the room?" };
    static List<string> jinListTwo = new List<string>() { ".... do i wanna know", ".....what? >.>"  };
    static List<string> jinListThree = new List<string>() { "We are sofa apart", "We are sofa apart ", ":D", "hahhahaha", "This joke is my new fav","So funny","Bangtan members didnt laugh",
    "They looked kinda upset","I guess maybe my puns are a little bit too good for them", "Suga just looked to me….","At least "+userName+" thinks its funny", "Right ? :D"};
    static List<string> jinListFour = new List<string>() { "sofa king funny✧･ﾟ: *", "...lolll sure" };
    static List<string> jinListFive = new List<string>() { "hahhaha that’s a good one "+userName,"yeah it is" , "Are you doing well?","I know it must be difficult to be away from your handsome friend for this long",
      "Dont u miss me *-*", "We’ll go out to eat once i don t have schedule", "I’ve got a whole bunch of new jokes i need to tell u", "No one appreciates my humor the way you do ♥ ",
      "Kyaaaa i cant wait there just toooo funny", "U wanna hear another one? >.>"  };
    static List<string> jinListSix = new List<string>() { "bless me with your joke", "..... If i have to" };
    static List<string> jinListSeven = new List<string>() {
      "Ok here it goes", "Youll like it trust me", "What’s orange and sounds like a parrot?", "...", "a carrot", "♥ ♥ ♥ ", "That’s another good one that bangtan just couldnt appreciate smh",
      "except for jimin","that guy has a great sense of humor","ok so", "we're getting together right?", "Theres way too many good ones that you need to hear", "I would tell u now but i think theyll be funnier in person",
      "deal?"
    };
    static List<string> jinListEight = new List<string>() { "yes i cant wait *-*", "oh boy lol i guess"};
    static List<string> jinListNine = new List<string>() { "Yay! Good neither can i", "Trust me youre gonna like them a lot", "i'll see you soon then "+userName+"!" };
    static List<string> jinListTen = new List<string>() { "see ya jin~", "bye" };
    static List<string> jinListEleven = new List<string>() { "bye~~", "bye~~ " };

    /// <summary>
    /// The first line of group 0 is compared verbatim in FindMember, so editing that question here
    /// also requires editing the matching branch there.
    /// </summary>
    static List<List<string>> jinConvo = new List<List<string>>() { jinListOne, jinListTwo, jinListThree, jinListFour, jinListFive, jinListSix, jinListSeven,
    jinListEight,jinListNine, jinListTen, jinListEleven };

    //jungkook conversation
    static List<string> jungkookListOne = new List<string>() { "Yoo are u gonna be on overwatch later?" };
    static List<string> jungkookListTwo = new List<string>() { "do u need me to carry u", "only if u let me play reaper" };
    static List<string> jungkookListThree = new List<string>() {
      "yea carry me "+userName, "hmmm.... deal", "v was talking about you yesterday he was like", "\"i didnt know "+userName+" was that good at OW\"", "\"she was carrying the entire game\"", "lol",
      "what tier are you now btw?" };
    static List<string> jungkookListFour = new List<string>() { "dia baby", "hardstuck BRONZE" };
    static List<string> jungkookListFive = new List<string>() { "Dia baby ohhhh yeah ~~", "lol sure", "we're gonna get on rn u wanna play?", "v is begging me to get u on our team lol" };
    static List<string> jungkookListSix = new List<string>() { "lol but what if we lose", "what if we lose?? lol" };
    static List<string> jungkookListSeven = new List<string>() {
      "dont worry ill carry u ;)", "dont worry ill carry u ;) ", "jkjk", "just play widow and we'll win", userName+" widow = OP", "v's probably gonna play dva" };
    static List<string> jungkookListEight = new List<string>() { "lol dva one trick?", "probably lol" };
    static List<string> jungkookListNine = new List<string>() { "? "+userName+" widow one trick?lol", " i know", "so u gonna play?", "for real dont worry ill carry ¬‿¬" };
    static List<string> jungkookListTen = new List<string>() { "lolol ok jungkook", "jeon \"i throw every game\" jungkook" };
    static List<string> jungkookListEleven = new List<string>() { "is that a yes~~", "ouch "+userName+" so toxic ", "we're getting on ill send u invite !", "get on!!"};
    static List<string> jungkookListTwelve = new List<string>() { "ok fine", "lol ok see u there"};
    static List<string> jungkookListThirteen = new List<string>() { "see u there", "see u there "};

    /// <summary>
    /// Has thirteen groups, where most conversations here have eleven. Nothing in this class
    /// depends on the group count; only group 0 is read.
    /// </summary>
    static List<List<string>> jungkookConvo = new List<List<string>>() { jungkookListOne, jungkookListTwo, jungkookListThree, jungkookListFour, jungkookListFive,
    jungkookListSix,jungkookListSeven, jungkookListEight, jungkookListNine, jungkookListTen, jungkookListEleven, jungkookListTwelve, jungkookListThirteen };

    //namjoon conversation
    static List<string> namjoonListOne = new List<string>() { "hey "+userName };
    static List<string> namjoonListTwo = new List<string>() { "hey namjoon ^^", "hey its namjoon"};
    static List<string> namjoonListThree = new List<string>() { "heyyy", "yea its me haha" };
    static List<string> namjoonListFour = new List<string>() { "watcha doin?", "u busy?" };
    static List<string> namjoonListFive = new List<string>() { "nothin just writing some stuff for the next album", "nah just writing some lyrics", "do you wanna get sneak peak?" };
    static List<string> namjoonListSix = new List<string>() { "isnt it top secret stuff? o.o", "noo dont spoil" };
    static List<string> namjoonListSeven = new List<string>() {
      "lol not for "+userName+" u can know if you want", "lol ok", "rap line has been working really hard on these lyrics lately", "for real i think youll be in for a shock", "this song goes real hard" };
    static List<string> namjoonListEight = new List<string>() { "looking forward to it!", "akjsdbkavajsdb yasssss"};
    static List<string> namjoonListNine = new List<string>() { "yea me too haha", "you fangirling? lol cute ", "yoongi & hoseok would be happy", "tbh i think yoongi has a soft spot for you haha", "but dont tell him i say that",
      "hoseok too tho cuz", "i told him that i've been helping you study lately and he was like", "\"youre helping "+userName+" study?\"", "\"im jealous\"", "ㅋㅋㅋ", "I guess rap line just has a soft spot for you",
      ";;; "+userName+" help ive been having creativity block lately", "can u give me inspiration?"};
    static List<string> namjoonListTen = new List<string>() { "~~meow", "✧･ﾟ:*✧･ﾟ:*"};
    static List<string> namjoonListEleven = new List<string>() { "??? "+userName+" cat", "??? hahah what", "thats not what i asked for lol", "i think i just have to focus more",
      "ill talk to you later after i finish this song !!"
    };
    static List<string> namjoonListTwelve = new List<string>() { "ok hwaiting namjon!~~", "later"};
    static List<string> namjoonListThirteen = new List<string>() { "see ya", "see ya "};

    /// <summary>
    /// The first line evaluates to "hey secretMessage", which FindMember maps to "Namjoon".
    /// </summary>
    static List<List<string>> namjoonConvo = new List<List<string>>() { namjoonListOne, namjoonListTwo, namjoonListThree, namjoonListFour, namjoonListFive,
    namjoonListSix, namjoonListSeven, namjoonListEight, namjoonListNine, namjoonListTen, namjoonListEleven, namjoonListTwelve, namjoonListThirteen };

    //v conversation
    static List<string> vListOne = new List<string>() { "Yooooooo "+userName, "whats gucci", "u miss me? ;)" };
    static List<string> vListTwo = new List<string>() { "of course i miss u :(", "lol u wish"};
    static List<string> vListThree = new List<string>() { "i miss you too", ":( you dont miss me?", "I was out last night to go to the convenience store", "And i saw a fan there so", "She gave me a bottle of that refrigerated coffee and",
    "It reminded me of u cuz we used to always drink that together :(((", "You remember??"  };
    static List<string> vListFour = new List<string>() { "yea u making me sad :(", "yea i remember"};
    static List<string> vListFive = new List<string>() {
      "Lolll its ok cuz youre coming to the music festival this weekend !!", "Good thing youre coming to music festival this weekend", "Bangtan has been telling me", "U never even told me u were planning on coming ;;"};
    static List<string> vListSix = new List<string>() { "lol it was surprise", "lol"};
    static List<string> vListSeven = new List<string>() {
      "lol ok it wouldve been a nice surprise", "lol :(", "Im happy youre coming", "Its gonna be so much fun", "And we can finally hang after", "Havent you missed me? ( ͡° ͜ʖ ͡°)" };
    static List<string> vListEight = new List<string>() { "…. Why’d you use that emote lmao", "( ͡° ͜ʖ ͡°) oh yeah" };
    static List<string> vListNine = new List<string>() { "Whats wrong with this emote (˵ ͡° ͜ʖ ͡°˵)", "Oh yes ( ͡°⁄ ⁄ ͜⁄ ⁄ʖ⁄ ⁄ ͡°)", "Kyaaa i miss you so much "+userName, "I think if you make it to the festival I’ll be able to perform better", "Knowing that youre there~~","That you’re in the crowd supporting ",
 "As long as you’re shouting my name and not the other members >.>", "Right "+userName+"?"};
    static List<string> vListTen = new List<string>() { "taehyungie hwaiting!!~✧･ﾟ: *✧", "how can u ask that of me? :("};
    static List<string> vListEleven = new List<string>() { "Hwaiting!!", ":( ok i guess its okay lol", "Alright you cant forget about it!!", "I’ll be thinking of you and waiting!~"};
    static List<string> vListTwelve = new List<string>() { "see u there~~", "OK!"};
    static List<string> vListThirteen = new List<string>() { "bye "+userName, "Bye "+userName};

    /// <summary>
    /// The first line evaluates to "Yooooooo secretMessage", which FindMember maps to "Taehyung".
    /// This is the list FindBias returns for the favourite name "Taehyung".
    /// </summary>
    static List<List<string>> taehyungConvo = new List<List<string>>() { vListOne, vListTwo, vListThree, vListFour, vListFive, vListSix, vListSeven, vListEight,
    vListNine, vListTen, vListEleven, vListTwelve, vListThirteen };

    //yoongi conversation
    static List<string> yoongiListOne = new List<string>() { "have you eaten?" };
    static List<string> yoongiListTwo = new List<string>() { "yes yoongi~", "gimme some suga ( ͡°⁄ ⁄ ͜⁄ ⁄ʖ⁄ ⁄ ͡°)" };
    static List<string> yoongiListThree = new List<string>() { "good", "....lol you're weird", "Did you have school today?", "Namjoon told me that he’s been helping you study lately" };
    static List<string> yoongiListFour = new List<string>() { "yea he helps me study", "school is hard ;-;" };
    static List<string> yoongiListFive = new List<string>() { "Where do you guys go to study?", "lol study hard "+userName, "If you come to the studio then you should stop by sometimes", "Usually im just working but I wanna see you", "jhope misses you too lately",
    "I think he got jealous when he heard that namjoon helps you to study", "ㅋㅋ", "It’s ok to be honest im a little jealous too", "Since namjoon gets to see you more often", "Will you visit me "+userName+"?", "ㅋㅋ tbh i think we’re all missing you"};
    static List<string> yoongiListSix = new List<string>() { "i miss yoongi most ~~", "yes !"};
    static List<string> yoongiListSeven = new List<string>() { "hahaa you’re making me shy "+userName, "ok good", "Good thing we’re seeing you this weekend too at the festival", "Make sure that you’re free after", "We’re all gonna hang", "Since it’s not really fair that namjoon gets to see you more lol",
    "Be honest "+userName, "have you missed bangtan?", "Honestly i’m missing you a lot lately"};
    static List<string> yoongiListEight = new List<string>() { "i’ll see you this weekend ♥", "i miss alll of bangtan"};
    static List<string> yoongiListNine = new List<string>() { "Yea i think its time lol", "haha of course", "Alright well ill see u then" };
    static List<string> yoongiListTen = new List<string>() { "bye yoongi~", "cy@" };
    static List<string> yoongiListEleven = new List<string>() { "bye "+userName, "bye  "+userName};

    /// <summary>
    /// Its first line has no branch in FindMember, which falls back to "Yoongi" for any unmatched
    /// first line. FindBias also returns this list when the saved favourite matches none of its
    /// names.
    /// </summary>
    static List<List<string>> yoongiConvo = new List<List<string>>() { yoongiListOne, yoongiListTwo, yoongiListThree, yoongiListFour, yoongiListFive,
    yoongiListSix, yoongiListSeven, yoongiListEight, yoongiListNine, yoongiListTen,yoongiListEleven };

    //Bias liking you
    static List<string> blyListOne = new List<string>() { "i think "+bias+" likes you lol" };
    static List<string> blyListTwo = new List<string>() { "what why do u think that", "*blush*" };
    static List<string> blyListThree = new List<string>() {
      "It's true he's always talking about you","It's true he's always talking about you ", "He's always like \""+userName+"'s so pretty\"", "\"I miss her\"",
      "\"I wonder when she'll come to our show\"", "You know don't you? its so obvious", "everyone in bangtan knows hahaa", "lolol do u like him too "+userName, "it's okay your secret is safe with me"};
    static List<string> blyListFour = new List<string>() { "I don't trust you ¬_¬", "....honestly ;;;;"};
    static List<string> blyListFive = new List<string>() { bias+" would be so happy", bias+" would be so happy ", "ok im telling him", "BYE" };
    /// <summary>
    /// The second entry is an empty string.
    /// </summary>
    static List<string> blyListSix = new List<string>() { "WAIT", ""};
    static List<string> blyListSeven = new List<string>() { "okok i wont say anything lol", "okok i wont say anything lol ", "lol but i gotta go practice"};
    static List<string> blyListEight = new List<string>() { "haha ok~", "keep my secret safe ;;;" };
    static List<string> blyListNine = new List<string>() { "talk to you later!", "talk to you later! " };

    /// <summary>
    /// MessageDisplay always queues this conversation right after the favourite's own, so together
    /// they fill the first two panels on a fresh start.
    /// </summary>
    static List<List<string>> biasLikeYou = new List<List<string>> () { blyListOne, blyListTwo, blyListThree, blyListFour, blyListFive, blyListSix,
    blyListSeven, blyListEight, blyListNine };

    /// <summary>
    /// These statics carry the tapped conversation and its sender into the "Message" scene, because
    /// static fields survive SceneManager.LoadScene while this component does not.
    /// </summary>
    public static List<List<string>> currentConvo = new List<List<string>>();
    public static string currentMember;
    /// <summary>
    /// Refreshed from serializeData in every SetPanels call before the name replacements run.
    /// </summary>
    public static string playerName;
    public static string biasName;

    /// <summary>
    /// Played with a vibration whenever a conversation is revealed or becomes due.
    /// </summary>
    public AudioSource newMSG;

    /// <summary>
    /// Persistent store used throughout: pending conversations, used conversations, the scheduled
    /// convos with their messageTimes, the install time, the intro flag, the player and favourite
    /// names, and Save.
    /// </summary>
    public SerializeData serializeData;

    /// <summary>
    /// Shown only when Start finds nothing pending; CheckForMessages hides it again once something
    /// arrives.
    /// </summary>
    public GameObject noNewMessages;

    /// <summary>
    /// Explains the empty inbox; Start picks the text depending on whether the sixth scheduled time
    /// has passed.
    /// </summary>
    public Text timePeriodEnded;

    /// <summary>
    /// Index of the next panel WaitMessage will reveal; it stops once this equals the pending
    /// conversation count.
    /// </summary>
    int nextPanel = 0;

    /// <summary>
    /// SetPanels appends the conversation and sender name at indices 3 and 4, and MessageClick
    /// reads and then removes them.
    /// </summary>
    public Dictionary<GameObject,List<object>> panelValues = new Dictionary<GameObject, List<object>>(); //keys: panels, values: photo, member, message

    /// <summary>
    /// Public holder for a list of conversations.
    /// </summary>
    public List<List<List<string>>> convos = new List<List<List<string>>>();

    // Use this for initialization
    public void Start () { //start
    // Every panel starts hidden; SetPanels shows the filled ones only after the intro, and
    // WaitMessage reveals them one by one during it.
    noNewMessages.SetActive(false);
    panelOne.SetActive(false);
    panelTwo.SetActive(false);
    panelThree.SetActive(false);
    panelFour.SetActive(false);
    panelFive.SetActive(false);
    panelSix.SetActive(false);
    panelSeven.SetActive(false);

    /*
       Make Dictionary/Pair with Key(Value1, Value2): Panel(Photo, MemberName)
       */
    List<object> panelOneValue = new List<object>() {panelOnePhoto, panelOneMember, panelOneDemo};
    List<object> panelTwoValue = new List<object>() {panelTwoPhoto, panelTwoMember, panelTwoDemo};
    List<object> panelThreeValue = new List<object>() {panelThreePhoto, panelThreeMember, panelThreeDemo};
    List<object> panelFourValue = new List<object>() {panelFourPhoto, panelFourMember, panelFourDemo};
    List<object> panelFiveValue = new List<object>() {panelFivePhoto, panelFiveMember, panelFiveDemo};
    List<object> panelSixValue = new List<object>() {panelSixPhoto, panelSixMember, panelSixDemo};
    List<object> panelSevenValue = new List<object>() {panelSevenPhoto, panelSevenMember, panelSevenDemo};
    // A dictionary's Keys and Values enumerate in matching order, so SetPanels can pair panel n
    // with its widgets by calling ElementAt(n) on each.
    panelValues = new Dictionary<GameObject,List<object>>
    {
      { panelOne, panelOneValue},
      { panelTwo, panelTwoValue},
      { panelThree, panelThreeValue},
      { panelFour, panelFourValue},
      { panelFive, panelFiveValue},
      { panelSix, panelSixValue},
      { panelSeven, panelSevenValue}
    };

    // Until the intro has run, Start only hides panels and builds panelValues; MessageDisplay then
    // drives the first session.
    System.DateTime currTime = System.DateTime.Now;

    if(serializeData.introMessagesShown){ //Show conversations accordingly

      // One full day after install, every scheduled conversation not yet used is released at once,
      // whatever its time.
      if((currTime - serializeData.appInstallTime).TotalDays >= 1)
      {
        foreach(var convo in serializeData.convos)
        {
          if(!serializeData.usedConversations.Contains(convo))
          {
            serializeData.usedConversations.Add(convo);
            serializeData.conversations.Add(convo);
          }
        }
      }else{
        // ndx advances only when a time has passed, so it indexes convos by the count of passed
        // times. For example, if the first two times have passed, convos[0] and convos[1] are
        // released and the later times add nothing.
        int ndx = 0;
        foreach(var time in serializeData.messageTimes)
        {
          if(currTime >= time)
          {
            // usedConversations prevents a conversation from being re-added after MessageClick has
            // removed it from the pending list, so each is offered at most once.
            if(!serializeData.usedConversations.Contains(serializeData.convos[ndx]))
            {
              serializeData.usedConversations.Add(serializeData.convos[ndx]);
              serializeData.conversations.Add(serializeData.convos[ndx]);
            }
            ndx++;
          }
        }
      }

      // Nothing is pending, so the empty-inbox notice is shown with text chosen by the clock.
      if(serializeData.conversations.Count == 0)
      {

        // Reads the sixth entry of messageTimes, which assumes at least six scheduled times exist.
        if(currTime > serializeData.messageTimes[5]) //6 hours passed. No new convos but will get new ones.
        {
          timePeriodEnded.text = "*The 6 hour time period of this app has ended! You may reset the game under settings. Or, you can continue calling/texting bts through contacts!";
        }else{ // Haven't 6 hours passed, get ready
          timePeriodEnded.text = "*BTS will text you soon! Or, you can message/call them now through contacts!";
        }
        noNewMessages.SetActive(true);
      }

      // Saves the released conversations before drawing them, so they stay pending even if the app
      // closes now.
      serializeData.Save();
      SetPanels();

      // First check runs immediately and then every 60 seconds for as long as this component is
      // enabled.
      InvokeRepeating("CheckForMessages", 0.0f, 60.0f);
    } //if introMessagesShown

  } //start

  /// <summary>
  /// Same due-time scan as Start's same-day branch, run every minute. Each newly due conversation
  /// triggers a sound, a vibration, a redraw and a save.
  /// </summary>
  void CheckForMessages()
  {
    System.DateTime currTime = System.DateTime.Now;
    int ndx = 0;
    foreach(var time in serializeData.messageTimes){
      if(currTime >= time){
        // A conversation already in usedConversations is skipped, so repeated checks after its
        // time never alert again.
        if(!serializeData.usedConversations.Contains(serializeData.convos[ndx]))
        {
          serializeData.usedConversations.Add(serializeData.convos[ndx]);
          serializeData.conversations.Add(serializeData.convos[ndx]);
          newMSG.Play();
          Handheld.Vibrate();
          SetPanels();
          serializeData.Save();
        }
        ndx++;
      }
    }

    // Only hides the empty notice; it never shows it, because that decision is made once in Start.
    if(serializeData.conversations.Count != 0)
    {
      noNewMessages.SetActive(false);
    }
  }

  /// <summary>
  /// Maps the saved favourite name to that member's conversation by exact, case-sensitive
  /// comparison. The local biasName here hides the static field of the same name.
  /// </summary>
  public List<List<string>> FindBias()
  {
    string biasName = serializeData.bias;
    List<List<string>> playerBias;
    if(biasName == "Hoseok")
    {
      playerBias = hoseokConvo;
    }else if(biasName == "Jimin")
    {
      playerBias = jiminConvo;
    }else if(biasName == "Jin")
    {
      playerBias = jinConvo;
    }else if(biasName == "Jungkook")
    {
      playerBias = jungkookConvo;
    }else if(biasName == "Namjoon")
    {
      playerBias = namjoonConvo;
    }else if(biasName == "Taehyung")
    {
      playerBias = taehyungConvo;
    }else
    {
      // Any unmatched value, including null or an empty string, falls through to this list.
      playerBias = yoongiConvo;
    }

    return playerBias;
  }


  /// <summary>
  /// Identifies the sender by exact string equality with a conversation's very first line, so any
  /// change to those opening lines must be mirrored here.
  /// </summary>
  string FindMember(string firstMessage) //takes first message in message list and determines the member it is from
  {
    string currMember;
    // The favourite-likes-you conversation is credited to Namjoon, or to Taehyung when the
    // favourite is Namjoon, so the sender is never the favourite.
    if(firstMessage == "i think foobar likes you lol")
    {
      if(serializeData.bias != "Namjoon")
      {
        currMember = "Namjoon";
      }else
      {
        currMember = "Taehyung";
      }
    } else if (firstMessage == "hey watcha doin?")
    {
      currMember = "Hoseok";
    } else if (firstMessage == "secretMessage why dont you call me oppa?")
    {
      currMember = "Jimin";
    } else if (firstMessage == "What does a couch say to another couch at the side of the room?")
    {
      currMember = "Jin";
    } else if (firstMessage == "Yoo are u gonna be on overwatch later?")
    {
      currMember = "Jungkook";
    } else if (firstMessage == "hey secretMessage")
    {
      currMember = "Namjoon";
    } else if (firstMessage == "Yooooooo secretMessage")
    {
      currMember = "Taehyung";
    } else
    {
      // Catch-all: any first line not matched above, and not only the "have you eaten?" opener, is
      // credited to "Yoongi".
      currMember = "Yoongi";
    }

    return currMember;
  }

  /// <summary>
  /// Fills at most seven panels, one per pending conversation, in pending-list order. It loads the
  /// sender's photo, sets a name label with the first group's line count and writes a shortened
  /// preview.
  /// </summary>
  void SetPanels()
  {
    playerName = serializeData.userName;
    biasName = serializeData.bias;
    int ndx = 0;

    // Take caps the loop at the panel count, so conversations beyond the seventh are counted in
    // the header but get no panel.
    foreach(var convo in serializeData.conversations.Take(panelValues.Count)){ //serializeData.conversations, as many as there are panels
      var panelValue = panelValues.Values.ElementAt(ndx);
      panelValue.Add(convo);
      string firstMessage = convo[0][0];
      string memberName = FindMember(firstMessage);
      // After this, the widget list holds photo, member, preview, conversation and sender name,
      // which are the indices MessageClick reads.
      panelValue.Add(memberName); //panelvalue = photo, member, demo, convo, member name


      //set Sprite
      Image panelPhoto = (Image)panelValue[0];
      // Loads a sprite named after the sender plus "Circle" from a Resources folder, for example
      // "JiminCircle".
      panelPhoto.sprite = Resources.Load<Sprite>(memberName+"Circle");

      //set Member Text
      Text nameOfMember = (Text)panelValue[1];
      // The count covers only group 0. For example, hoseokConvo's first group has one line, so its
      // label reads "Hoseok (1)".
      int messageCount = convo[0].Count;
      // Adds a heart after the favourite's name, for example "Jin ♥ (1)" when the saved favourite
      // is "Jin".
      if(memberName == biasName)
      {
        memberName = memberName + " ♥";
      }
      nameOfMember.text = memberName + " (" + messageCount + ")";

      //set Demo Text
      string demoMessage = convo[0][convo[0].Count - 1];
      Text demoText = (Text)panelValue[2];
      // The preview is the last line of group 0, with the embedded userName and bias text replaced
      // by the lowercased player and favourite names.
      demoMessage = demoMessage.Replace("secretMessage", playerName.ToLower());
      demoMessage = demoMessage.Replace("foobar", biasName.ToLower());
      // Longer previews are cut to 28 characters plus "...", so a 40-character line shows as 31
      // characters.
      if(demoMessage.Length > 28)
      {
        demoMessage = demoMessage.Substring(0,28) + "...";
      }
      demoText.text = demoMessage;

      // Keys and Values are walked with the same ndx, so this is the panel that owns the widgets
      // filled above.
      GameObject currPanel = panelValues.Keys.ElementAt(ndx);

      // During the first-time flow the flag is still false at this point, so panels stay hidden
      // for WaitMessage to reveal with sound.
      if(serializeData.introMessagesShown){
        currPanel.SetActive(true);
      }

      ndx++;
    }


    // In the intro, WaitMessage writes the header instead, using its own running count.
    if(serializeData.introMessagesShown){
      numberOfMessages.text = "Messages ("+serializeData.conversations.Count+")";
    }
  }

  /// <summary>
  /// First-session setup: it queues the favourite's conversation and biasLikeYou, and stores the
  /// other six conversations for later release. It then schedules six notifications, draws the
  /// panels, sets and saves the intro flag, and starts both the staged reveal and the minute timer.
  /// </summary>
  public void MessageDisplay() { //first time message
    //Get messages

    List<string> memberNames = new List<string>();


    // The favourite's conversation is added first, so it lands in panel one, ahead of biasLikeYou
    // in panel two.
    var bias = FindBias();
    //biasLikeYou
    serializeData.conversations.Add(bias);
    serializeData.conversations.Add(biasLikeYou);

    //remove bias
    serializeData.convos = new List<List<List<string>>> {jungkookConvo,jiminConvo,taehyungConvo,jinConvo,yoongiConvo,hoseokConvo,namjoonConvo};
    serializeData.convos.Remove(bias);
    // Names are gathered in schedule order; with one of seven removed, six remain, which are
    // exactly the six indices the notifications read.
    foreach (var convo in serializeData.convos)
    {
      string firstMessage = convo[0][0];
      string member = FindMember(firstMessage);
      memberNames.Add(member);
    }


    //Notifications
    NotificationManager.SendWithAppIcon(System.TimeSpan.FromMinutes(15), "☆BTS Messenger☆", "NEW message from " + memberNames[0] + "! ♥", new Color(0, 0, 0),
      NotificationIcon.Message);
    // Together with the call above, six notifications are scheduled at 15 minutes, 90 minutes, 3,
    // 4, 5 and 6 hours from now, naming the scheduled members in list order.
    NotificationManager.SendWithAppIcon(System.TimeSpan.FromMinutes(90), "☆BTS Messenger☆", "NEW message from " + memberNames[1] + "! ♥", new Color(0, 0, 0),
      NotificationIcon.Message);
    NotificationManager.SendWithAppIcon(System.TimeSpan.FromHours(3), "☆BTS Messenger☆", "NEW message from " + memberNames[2] + "! ♥", new Color(0, 0, 0),
      NotificationIcon.Message);
    NotificationManager.SendWithAppIcon(System.TimeSpan.FromHours(4), "☆BTS Messenger☆", "NEW message from " + memberNames[3] + "! ♥", new Color(0, 0, 0),
      NotificationIcon.Message);
    NotificationManager.SendWithAppIcon(System.TimeSpan.FromHours(5), "☆BTS Messenger☆", "NEW message from " + memberNames[4] + "! ♥", new Color(0, 0, 0),
      NotificationIcon.Message);
    NotificationManager.SendWithAppIcon(System.TimeSpan.FromHours(6), "☆BTS Messenger☆", "NEW message from " + memberNames[5] + "! ♥", new Color(0, 0, 0),
      NotificationIcon.Message);


    // Runs while introMessagesShown is still false, so panels are filled but left hidden.
    SetPanels();
    // Setting and saving the flag here makes later launches take the time-based path in Start
    // instead of repeating this setup.
    serializeData.introMessagesShown = true;
    serializeData.Save();
    // The first panel appears after 1 second; WaitMessage then schedules the rest.
    StartCoroutine(WaitMessage(1));
    // The first run happens immediately; anything already due is released and triggers a full
    // redraw.
    InvokeRepeating("CheckForMessages", 0.0f, 60.0f);
  }



  /// <summary>
  /// Reveals one panel per run. It hides the delay inside the coroutine, then plays the alert,
  /// shows the panel and updates the header, and restarts itself with a 3-second wait until every
  /// pending conversation has a visible panel.
  /// </summary>
  IEnumerator WaitMessage(int wait) {
    List<GameObject> panels = new List<GameObject>(){panelOne, panelTwo, panelThree, panelFour, panelFive, panelSix, panelSeven};
    // Stops once nextPanel reaches the pending count. It indexes the seven-panel list directly, so
    // it relies on there being no more than seven pending conversations.
    if(nextPanel != serializeData.conversations.Count) {
      GameObject currentPanel = panels[nextPanel];
      nextPanel++;
      messagesShown++;
      // The index and count advance before the wait, so the panel chosen is fixed even if the
      // pending list changes during the delay.
      yield return new WaitForSeconds(wait);
      newMSG.Play();
      Handheld.Vibrate();
      currentPanel.SetActive(true);
      numberOfMessages.text = "Messages (" + messagesShown + ")";
      // Every panel after the first follows the previous one by 3 seconds, so two pending
      // conversations appear at about 1 and 4 seconds.
      StartCoroutine(WaitMessage(3));
    }
  }

  /// <summary>
  /// Panel click handler. It reads the clicked panel's conversation and sender, removes that
  /// conversation from the pending list, stores both in the static hand-off fields, saves, and
  /// loads the "Message" scene.
  /// </summary>
  public void MessageClick () //takes info from panel and sends them to message scene
  {
    var selectedPanel = EventSystem.current.currentSelectedGameObject;
    // Finds the panel by the selected object's name, so panel names must be unique. The lookup
    // below throws if the selected object is not one of the seven dictionary keys.
    GameObject currentPanel = GameObject.Find(selectedPanel.name);
    List<object> viewValue = panelValues[currentPanel];

    List<List<string>> convo = (List<List<string>>)viewValue[3];
    // Taking the conversation off the pending list is what marks it as opened; usedConversations
    // keeps it from being released again.
    serializeData.conversations.Remove(convo);
    currentConvo = convo;

    string member = (string)viewValue[4];
    currentMember = member;

    // Both calls remove viewValue[3]: the first removes the conversation, which shifts the sender
    // name into index 3, and the second removes that, returning the list to photo, member and
    // preview.
    viewValue.Remove(viewValue[3]);
    viewValue.Remove(viewValue[3]);
    // Saves before the scene change so the removal is kept even if the app closes in the "Message"
    // scene.
    serializeData.Save();


    // Loads the "Message" scene in single mode, which destroys this scene's objects; only the
    // static currentConvo and currentMember carry the selection over.
    SceneManager.LoadScene("Message");
  }
}
