/*
 * Plays one chat conversation. Start chooses where to read the conversation and member name from:
 * the ContactsManager statics when ContactsManager.comingFromContacts is set, otherwise the
 * MessageManager statics. It then shows the member's name and photo, hides both reply buttons and
 * starts Converse. Converse walks the turns in order. On each user turn it shows two replies and
 * waits until ReplyClick sets reply. On each member turn it appends lines one second apart. After
 * an inbox conversation with one of three members, it passes the name to OnPhoneManager and loads
 * "Phone Call".
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections;
using System.Collections.Generic;

public class ConversationManager : MonoBehaviour {

	public Text name;
	public Image photo;
	public Text messages;
	public GameObject replyOne;
	public GameObject replyTwo;
	public Text replyOneText;
	public Text replyTwoText;

	private List<List<string>> convo;
	private string member;
	private bool fromContacts;
	private int reply = -1;

	void Start () {
		fromContacts = ContactsManager.comingFromContacts;
		if(fromContacts){
			convo = ContactsManager.currentConvo;
			member = ContactsManager.currentMember;
		}
		else{
			convo = MessageManager.currentConvo;
			member = MessageManager.currentMember;
		}

		name.text = member;
		photo.sprite = Resources.Load<Sprite>(member);

		replyOne.SetActive(false);
		replyTwo.SetActive(false);

		StartCoroutine(Converse());
	}

	// the lists alternate: an inbox conversation opens with the member's lines, a contact conversation with the user's two replies
	IEnumerator Converse(){
		int answer = 0;
		for(int i = 0; i < convo.Count; i++){
			List<string> lines = convo[i];
			// With fromContacts false, the member speaks at even indices and the user at odd
			// indices; with fromContacts true, the user speaks at even indices and the member at
			// odd ones.
			if(fromContacts == (i % 2 == 0)){ // user's turn
				replyOneText.text = Fill(lines[0]);
				replyTwoText.text = Fill(lines[1]);
				// Reset before the buttons appear, so a tap from an earlier turn cannot end this
				// wait.
				reply = -1;
				replyOne.SetActive(true);
				replyTwo.SetActive(true);
				// Polls once a frame until ReplyClick stores 0 or 1.
				while(reply < 0){
					yield return null;
				}
				replyOne.SetActive(false);
				replyTwo.SetActive(false);
				answer = reply;
				messages.text += MessageManager.playerName + ": " + Fill(lines[answer]) + "\n";
			}
			else{ // member's turn: the answer to the reply tapped, then what is said either way
				for(int j = 0; j < lines.Count; j++){
					if(i == 0 || j == answer || j >= 2){
						yield return new WaitForSeconds(1f);
						messages.text += member + ": " + Fill(lines[j]) + "\n";
					}
				}
			}
		}

		// only these members have incoming dialogues
		if(!fromContacts && (member == "Jimin" || member == "Jungkook" || member == "Taehyung")){
			OnPhoneManager.memberName = member;
			Application.LoadLevel("Phone Call");
		}
	}

	string Fill(string line){
		// Swaps the two placeholder tokens for the lowercased player and bias names from
		// MessageManager.
		line = line.Replace("secretMessage", MessageManager.playerName.ToLower());
		return line.Replace("foobar", MessageManager.biasName.ToLower());
	}

	public void ReplyClick(){
		// Any selected object not named replyOne counts as the second reply.
		if(EventSystem.current.currentSelectedGameObject.name == "replyOne"){
			reply = 0;
		}
		else{
			reply = 1;
		}
	}
}
