/*
 * Plays a scripted phone call. Start picks one member's subtitle dictionary and opening key from
 * the member name and ContactsManager.comingFromContacts, then starts WaitALittle. The coroutine
 * shows and voices the opening line after half a second, then advances one line each time
 * NextAudioClip is called, loading each clip from Resources by its dictionary key. Update keeps
 * the wave animation running only while voiceAudio is playing, and EndCall shows an ad and returns
 * to the Home scene.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class OnPhoneManager : MonoBehaviour {

	public Text name;
	public Image photo;
	public Text subtitleText;
	public AudioSource voiceAudio;

	/// <summary>
	/// Static, so it keeps its value across scene loads; when the call does not come from contacts,
	/// Start reads whatever name it already holds.
	/// </summary>
	public static string memberName;
	/// <summary>
	/// Set by NextAudioClip and cleared by WaitALittle when it uses it. Several presses before the
	/// coroutine next checks count as one, and a press during the opening half-second wait advances
	/// to the second line as soon as the loop starts.
	/// </summary>
	private bool buttonPressed = false;

	/// <summary>
	/// Maps clip resource names to subtitle text for the chosen call. Start points it at one of the
	/// member dictionaries below, so the Remove in WaitALittle alters that dictionary itself. If no
	/// name matches, it stays this empty dictionary.
	/// </summary>
	private Dictionary<string, string> currentAudio = new Dictionary<string, string>();
	/// <summary>
	/// Key of the opening line; it stays null when no branch in Start matches.
	/// </summary>
	private string firstKey;

	private AudioClip audioClip;

	public Animator audioWaves;

	public DisplayAd showAd;

	/// <summary>
	/// Each dictionary's keys double as AudioClip names under Resources, so renaming a key means
	/// renaming its clip asset too.
	/// </summary>
	Dictionary<string, string> jiminAudio = new Dictionary<string, string>(){
		{ "jimin1", "Ah, i really didn’t think you would pick up" },
		{ "jimin2", "why am i suddenly calling like this… i don’t know" },
		{ "jimin3", "today i found myself thinking about you a lot (♥)" },
		{ "jimin4", "do you think about me too… i wonder" },
		{ "jimin5", "last time we were together, you said Namjoon hyung is such a gentleman…" },
		{ "jimin6", "i want you to see me this way too" },
		{ "jimin7", "so i’m just… confused why i’m having these thoughts" },
		{ "jimin8", "well…of course I have these feelings. I’ve always liked you (♥ ♥ ♥)" },
		{ "jimin9", "but i don’t want you to feel burdened by this" },
		{ "jimin10", "just… ah what am I saying" },
		{ "jimin11", "anyways this is so random, just ignore me" },
		{ "jimin12", "i guess ill talk to you later" },
		{ "jimin13", "talk to you later… yea" }
	};

	Dictionary<string, string> jungkookAudio = new Dictionary<string, string>(){
		{ "jungkook1", "Look who picked up. It’s been so long since we’ve talked" },
		{ "jungkook2", "Really, since we haven’t seen you…especially me, we all miss hanging with you~" },
		{ "jungkook3", "it’s the first time you’ve been away from me" },
		{ "jungkook4", "I don’t know if i can take it. Do you feel the same? That’s how i feel (♥)" },
		{ "jungkook5", "but like this it feels like we’ll become closer… because you’ll miss me. I’ll miss you" },
		{ "jungkook6", "lets stay fighting!" },
		{ "jungkook7", "won’t be much longer" },
		{ "jungkook8", "until next time! jungkook out" },
	};

	Dictionary<string, string> taehyungAudio = new Dictionary<string, string>(){
		{ "taehyung1", "She picked up?" },
		{ "taehyung2", "Now I feel really happy" },
		{ "taehyung3", "you always make me feel this way… ah think I like it tho" },
		{ "taehyung4", "Now we have such busy schedules. Really, I wish i could see you more" },
		{ "taehyung5", "I’m a real guy like this. It’s my title. It’s the truth" },
		{ "taehyung6", "So, theres only one, no two days left ’til we’re back. I’m really looking forward to it!" },
		{ "taehyung7", "Although you’re far away, really, we’ll see each other soon" },
		{ "taehyung8", "a couple of days… see you soon, bye" },
	};

	Dictionary<string, string> yoongiAudio = new Dictionary<string, string>(){
		{ "yoongi1", "what’s up? …you never call" },
		{ "yoongi2", "If you want, let’s go eat after we finish practice" },
		{ "yoongi3", "When the time is right, i want to take you out to eat formally at least once" },
		{ "yoongi4", "my heart says…I guess that i miss you" },
		{ "yoongi5", "although they’re just friends, seeing you with other guys, really i don’t like it" },
		{ "yoongi6", "well, is it love? That’d be nice. Friendship and love" },
		{ "yoongi7", "well, lets meet later… hopefully soon, maybe a day? And lets talk again." },
		{ "yoongi8", "Until later!" },
	};

	Dictionary<string, string> namjoonAudio = new Dictionary<string, string>(){
		{ "namjoon1", "How’s it going?….uh you okay?" },
		{ "namjoon2", "you never call.. but, I’m happy you called" },
		{ "namjoon3", "It’s a first! You should call more" },
		{ "namjoon4", "Because we’ve been so busy, I don’t know when the was the last time we talked" },
		{ "namjoon5", "I wish I could visit you more" },
		{ "namjoon6", "I hope that you’re happy. Until we can see each other again, I send lots of love" },
		{ "namjoon7", "I miss you. Why do I miss you so much? I guess I just care for you, yea" },
		{ "namjoon8", "I’m always thinking about you when I write" },
		{ "namjoon9", "I don’t know why thinking about you gives me inspiration to write" },
		{ "namjoon10", "I should finish I’lll try my best" },
		{ "namjoon11", "see ‘ya later" },
	};

	Dictionary<string, string> jinAudio = new Dictionary<string, string>(){
		{ "jin1", "Darling, it’s been a while" },
		{ "jin2", "Missed talking to your handsome friend?" },
		{ "jin3", "A long time! It’s been a long time time since you called me" },
		{ "jin4", "I’ve been thinking about you.  I wish you’d call more" },
		{ "jin5", "Although we can’t see each other often, my heart’s with you" },
		{ "jin6", "So, come visit us fast" },
		{ "jin7", "well, fist of all, I’ve been lonely without you" },
		{ "jin8", "My heart can’t take it (</3)" },
		{ "jin9", "How can you resist me like this?" },
		{ "jin10", "No one can resist this charm~ ✧･ﾟ:*" },
		{ "jin11", "It’s only a matter of time" },
		{ "jin12", "Mmm~ see you soon" },
		{ "jin13", "Think of me often!~" },
	};

	Dictionary<string, string> jhopeAudio = new Dictionary<string, string>(){
		{ "jhope1", "my favorite girl called (♥)" },
		{ "jhope2", "Ahh… it’s difficult to stay away, right?" },
		{ "jhope3", "It’s been… too long" },
		{ "jhope4", "After so long, I feel… that you make me happy? (♥)" },
		{ "jhope5", "It’s because I always think of you" },
		{ "jhope6", "You’re my favorite fan" },
		{ "jhope7", "I think I like you too much for a fan (♥)" },
		{ "jhope8", "And, I was wishing you were with me, last tour" },
		{ "jhope9", "Well, I hope you’re well" },
		{ "jhope10", "talk to you later~ let’s see each other soon" },
	};

	/// <summary>
	/// These "1" sets continue each sequence's key numbering, and Start picks them only when the
	/// call comes from contacts; the unsuffixed sets are used otherwise.
	/// </summary>
	Dictionary<string, string> jiminAudio1 = new Dictionary<string, string>(){
		{ "jimin14", "Mm? What’s up? Did you miss me?" },
		{ "jimin15", "I was really missing your cute voice ~ (♥)" },
		{ "jimin16", "Have you been thinking of me?" },
		{ "jimin17", "Mmm… we just finished practice. Are you free? (♥)" },
		{ "jimin18", "Tonight, I really wanted to take you out" },
		{ "jimin19", "I’ve been away~ I have to make up for it" },
		{ "jimin20", "So, we’re all missing you, and want to see you (♥)" },
		{ "jimin21", "Especially me… I miss you most (♥)" },
		{ "jimin22", "Well tonight, let’s make the most of it" },
		{ "jimin23", "But… let’s chill" },
		{ "jimin24", "I’m looking forward to it~~" },
		{ "jimin25", "later~~" },
	};

	Dictionary<string, string> jungkookAudio1 = new Dictionary<string, string>(){
		{ "jungkook9", "~~ ah yeah ~~ how’re you doing?" },
		{ "jungkook10", "Not seeing you, I just wanna go to you now (♥)" },
		{ "jungkook11", "Even the hyungs are saying that they miss you" },
		{ "jungkook12", "What to do? It makes me a little jealous" },
		{ "jungkook13", "Aigoo… can you make it to the concert this weekend?" },
		{ "jungkook14", "If you come to the concert, we can hang after~" },
		{ "jungkook15", "If you’re there we’ll perform better~ (♥) hurry, you have to say you’ll come~" },
		{ "jungkook16", "That’s right, I think I need you there" },
		{ "jungkook17", "Honestly, now I feel like I always want you with me (♥)" },
		{ "jungkook18", "If you can’t I’ll be sad" },
		{ "jungkook19", "I hope to see you there~" },
		{ "jungkook20", "I’ll see you then~" },
	};

	Dictionary<string, string> taehyungAudio1 = new Dictionary<string, string>(){
		{ "taehyung9", "Hey it’s been a while" },
		{ "taehyung10", "you should call more!" },
		{ "taehyung11", "I get lonely without your calls (♥)" },
		{ "taehyung12", "And Jimin told me that he talked to you" },
		{ "taehyung13", "Honestly I got jealous (ㅋㅋㅋ) when Jimin told me that" },
		{ "taehyung14", "It’s the right reaction! I wish you talked to me too!~" },
		{ "taehyung15", "Uh, the truth is, among the members, I talk about you most" },
		{ "taehyung16", "It’s natural~ really, you’re too cute" },
		{ "taehyung17", "That’s why I’ve been wanting to see you" },
		{ "taehyung18", "I think really you need to visit soon!" },
		{ "taehyung19", "I’ll be waiting for you, waiting here (♥)" },
		{ "taehyung20", "see ya~ bye bye ~~" },
	};
	
	void Start () {
		// On the contacts path the name comes from ContactsManager, and the three names with two
		// dictionaries get their second set.
		if(ContactsManager.comingFromContacts){
			memberName = ContactsManager.currentMember;

			if(memberName == "Yoongi"){
				currentAudio = yoongiAudio;
				firstKey = "yoongi1";
			}
			else if(memberName == "Namjoon"){
				currentAudio = namjoonAudio;
				firstKey = "namjoon1";
			}
			else if(memberName == "Jin"){
				currentAudio = jinAudio;
				firstKey = "jin1";
			}
			else if(memberName == "Hoseok"){
				currentAudio = jhopeAudio;
				firstKey = "jhope1";
			}
			else if(memberName == "Jimin"){
				currentAudio = jiminAudio1;
				firstKey = "jimin14";
			}
			else if(memberName == "Jungkook"){
				currentAudio = jungkookAudio1;
				firstKey = "jungkook9";
			}
			else if(memberName == "Taehyung"){
				currentAudio = taehyungAudio1;
				firstKey = "taehyung9";
			}
		}
		else{
			// Off the contacts path only three names have a dictionary; any other name leaves
			// currentAudio empty and firstKey null.
			if(memberName == "Jimin"){
				currentAudio = jiminAudio;
				firstKey = "jimin1";
			}
			else if(memberName == "Jungkook"){
				currentAudio = jungkookAudio;
				firstKey = "jungkook1";
			}
			else if(memberName == "Taehyung"){
				currentAudio = taehyungAudio;
				firstKey = "taehyung1";
			}
		}
	
		name.text = "☆ " + memberName;

		// The portrait is loaded by the member name itself, so a Sprite asset named exactly like
		// the name must be under Resources.
		photo.sprite = Resources.Load<Sprite>(memberName);

		// The coroutine drives the whole call; Start only prepares currentAudio and firstKey for
		// it.
		StartCoroutine (WaitALittle());
	}
	
	// Update is called once per frame
	void Update () {
		// The Animator's enabled state follows isPlaying each frame, so the waves animate only
		// while a line is sounding.
		if (voiceAudio.isPlaying) {
			audioWaves.enabled = true;
		} else {
			audioWaves.enabled = false;
		}
	}

	/// <summary>
	/// For a 13-entry dictionary, the first line plays automatically after 0.5 s and the other 12
	/// need 12 presses. The end-call prompt appears 4 s after the last line starts.
	/// </summary>
	IEnumerator WaitALittle(){
		yield return new WaitForSeconds (.5f);

		subtitleText.text = currentAudio [firstKey];
		
		audioClip = Resources.Load<AudioClip>(firstKey);
		voiceAudio.PlayOneShot(audioClip);

		// Removed before the loop so the opening line is not replayed; removing it inside the
		// foreach would invalidate the enumerator.
		currentAudio.Remove (firstKey);

		// Lines play in the order the dictionary enumerates its remaining entries.
		foreach (KeyValuePair<string, string> line in currentAudio){
			// Polls once per frame until NextAudioClip sets the flag.
			while(!buttonPressed){
				yield return null;
			}
			// Cleared before playing so the next line needs a new press.
			buttonPressed = false;
			// The previous line is stopped first so the new one does not play over it.
			voiceAudio.Stop ();
			subtitleText.text = line.Value;

			audioClip = Resources.Load<AudioClip>(line.Key);
			voiceAudio.PlayOneShot(audioClip);
		}

		// wait 4 seconds for after last message to instruct user to end the call
		yield return new WaitForSeconds(4f);
		subtitleText.text = "Press \"End Call\" to return home";
	}

	/// <summary>
	/// Only raises the flag; WaitALittle advances on its next per-frame check and clears it.
	/// </summary>
	public void NextAudioClip(){
		buttonPressed = true;
	}

	/// <summary>
	/// The ad call comes before the scene switch. Loading Home destroys this object, which ends the
	/// coroutine along with its audio.
	/// </summary>
	public void EndCall(){
		showAd.ShowAd ();
		Application.LoadLevel ("Home");
	}
	
}
