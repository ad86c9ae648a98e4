/*
 * Lets the user preview ringtones and save one. SongClick plays the clip named after the pressed
 * object, and Select stores that name through SerializeData and shows a confirmation for two
 * seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.EventSystems;

public class RingtoneManager : MonoBehaviour {

	public string ringtoneName;
	public AudioSource Ringtones;

	public bool buttonBeenClicked = false;

	public SerializeData serializeData;

	public GameObject setRingtone;

	public void SongClick(){
		buttonBeenClicked = true;
		// The selected object's name is both the saved ringtone value and the Resources clip name.
		ringtoneName = EventSystem.current.currentSelectedGameObject.name;

		AudioClip ringtoneClip = Resources.Load<AudioClip>(ringtoneName);
		Ringtones.Stop ();
		Ringtones.PlayOneShot (ringtoneClip);


	}

	IEnumerator RingtoneSet(){
		setRingtone.SetActive (true);
		yield return new WaitForSeconds (2f);
		setRingtone.SetActive (false);
	}

	public void Select(){
		if (buttonBeenClicked){
			serializeData.ringtone = ringtoneName;
			serializeData.Save ();
			Ringtones.Stop ();
			
			StartCoroutine (RingtoneSet ());


		}
		// Reset even when nothing was saved, so a second Select needs a new SongClick first.
		buttonBeenClicked = false;
	}

}
