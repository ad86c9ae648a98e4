/*
 * Drives the call screen: it loads saved settings, then shows either an outgoing call to
 * ContactsManager.currentMember or an incoming call from OnPhoneManager.memberName. An outgoing
 * call plays the dialing sound for 5.5 seconds and then loads the "On the Phone" scene. An
 * incoming call replays the ringtone from Update and vibrates every 1.5 seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class PhoneManager : MonoBehaviour {

	public SerializeData serializeData;

	public Text name;
	public GameObject answer;
	public GameObject ignore;
	public GameObject endCall;
	public GameObject calling;
	public GameObject incomingCall;
	public Image photo;
	public AudioSource ringtone;
	public AudioSource dialing;
	
	private bool playRingtone = false;
	/// <summary>
	/// Set before Update replays the ringtone, so that the replay does not start another Vibrate
	/// coroutine.
	/// </summary>
	private bool updated = false;
	IEnumerator AnswerPhone(){
		dialing.Play ();

		yield return new WaitForSeconds (5.5f);
		dialing.Stop ();

		Application.LoadLevel ("On the Phone");
	}

	void Update(){
		// Only the incoming path sets playRingtone; PlayOneShot does not loop, so the clip is
		// restarted each time it finishes.
		if(playRingtone && !ringtone.isPlaying){
			updated = true;
			PlayRingtone(); // play ringtone when done
		}
	}
	
	void Start () {
		// Must run first because PlayRingtone reads serializeData.ringtone.
		serializeData.Load();

		if(ContactsManager.comingFromContacts){ // outgoing call
			incomingCall.SetActive(false);
			answer.SetActive(false);
			ignore.SetActive(false);

			endCall.SetActive(true);
			calling.SetActive(true);

			name.text = ContactsManager.currentMember;
			Debug.Log(ContactsManager.currentMember);
			photo.sprite = Resources.Load<Sprite>(ContactsManager.currentMember);

			StartCoroutine(AnswerPhone());
		}
		else{ // incoming call, caller is established in other scripts
			photo.sprite = Resources.Load<Sprite>(OnPhoneManager.memberName);
			name.text = OnPhoneManager.memberName;
			
			incomingCall.SetActive(true);
			answer.SetActive(true);
			ignore.SetActive(true);

			endCall.SetActive(false);
			calling.SetActive(false);
			
			playRingtone = true; // to indicate that a ringtone sound would be proper for this scenario
			PlayRingtone();
		}
	}

	void PlayRingtone(){
		// In case ringtone hasn't been set by user yet
		if (serializeData.ringtone == string.Empty) {
			AudioClip ringtoneClip = Resources.Load<AudioClip>("Best of Me");
			ringtone.PlayOneShot (ringtoneClip); // play ringtone
		}
		else {
			AudioClip ringtoneClip = Resources.Load<AudioClip>(serializeData.ringtone);
			ringtone.PlayOneShot (ringtoneClip); // play ringtone
		}

		if(!updated){
			Handheld.Vibrate();
			StartCoroutine(Vibrate());
		}
	}

	IEnumerator Vibrate(){
		// Runs until the object is destroyed or the scene changes; no code here stops it.
		while(true){
			yield return new WaitForSeconds(1.5f);
			Handheld.Vibrate();
		}
	}
}
