/*
 * Holds the player's state and persists it to playerInfo.dat under Application.persistentDataPath.
 * Save copies every field into a Data object and writes it with BinaryFormatter, replacing any
 * earlier file. Load reads the file back into the same fields when it exists. Data exists because
 * BinaryFormatter needs [Serializable] types, so both field lists and both methods must be kept in
 * step whenever a field is added.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

public class SerializeData : MonoBehaviour {
	
	public string userName;
	public string bias;
	public string ringtone;

	public int phoneCount;

	public bool popUpsShown;
	public bool introMessagesShown;

	public List<List<List<string>>> conversations = new List<List<List<string>>>();
	public List<List<List<string>>> usedConversations = new List<List<List<string>>>();
	public List<string> membersCalled = new List<string>();
	public List<string> membersMessaged = new List<string>();
	public List<System.DateTime> messageTimes = new List<System.DateTime>();

	public List<List<List<string>>> convos = new List<List<List<string>>>();
	public System.DateTime appInstallTime;

	public void Save () {
		BinaryFormatter bf = new BinaryFormatter();
		// File.Create truncates an existing file, so each Save replaces the whole previous state.
		FileStream file = File.Create(Application.persistentDataPath + "/playerInfo.dat");
		Data data = new Data ();
		// Lists are assigned by reference, so Data shares them with this component rather than
		// holding copies.
		data.conversations = conversations;
		data.membersCalled = membersCalled;
		data.membersMessaged = membersMessaged;
		data.bias = bias;
		data.userName = userName;
		data.ringtone = ringtone;
		data.phoneCount = phoneCount;
		data.popUpsShown = popUpsShown;
		data.introMessagesShown = introMessagesShown;
		data.appInstallTime = appInstallTime;
		data.messageTimes = messageTimes;
		data.convos = convos;
		data.usedConversations = usedConversations;

		bf.Serialize (file, data);
		file.Close ();
	}

	public void Load(){
		// Without a file, Load changes nothing and the fields keep their current values.
		if(File.Exists(Application.persistentDataPath + "/playerInfo.dat")){
			BinaryFormatter bf = new BinaryFormatter ();
			FileStream file = File.Open (Application.persistentDataPath + "/playerInfo.dat", FileMode.Open);
			Data data = (Data)bf.Deserialize (file);
			file.Close ();

			// Each list is replaced by the deserialized instance, so any other script still
			// holding an old list reference will not see the loaded data.
			conversations = data.conversations;
			membersCalled = data.membersCalled;
			membersMessaged = data.membersMessaged;
			bias = data.bias;
			userName = data.userName;
			ringtone = data.ringtone;
			phoneCount = data.phoneCount;
			popUpsShown = data.popUpsShown;
			introMessagesShown = data.introMessagesShown;
			messageTimes = data.messageTimes;
			convos = data.convos;
			appInstallTime = data.appInstallTime;
			usedConversations = data.usedConversations;
		 }
	}
}

[System.Serializable]
public class Data{
	public string userName;
	public string bias;
	public string ringtone;
	
	public int phoneCount;
	
	public bool popUpsShown;
	public bool introMessagesShown;
	
	public List<List<List<string>>> conversations = new List<List<List<string>>>();
	public List<List<List<string>>> usedConversations = new List<List<List<string>>>();
	public List<string> membersCalled = new List<string>();
	public List<string> membersMessaged = new List<string>();
	public List<System.DateTime> messageTimes = new List<System.DateTime>();
	public List<List<List<string>>> convos = new List<List<List<string>>>();

	public System.DateTime appInstallTime;
}
