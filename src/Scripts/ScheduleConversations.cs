/*
 * On a run before the intro messages are shown, records the install time and schedules six message
 * times from now: 15 minutes, 90 minutes, and 3, 4, 5 and 6 hours. It then saves them.
 */
using UnityEngine;

public class ScheduleConversations : MonoBehaviour {

	public SerializeData serializeData;

	// Use this for initialization
	void Start () {
		// introMessagesShown is not set here, so every Start while it is false clears the list and
		// rebuilds it from the new current time.
		if (!serializeData.introMessagesShown) {
			serializeData.messageTimes.Clear();
			System.DateTime currentTime = System.DateTime.Now;
			serializeData.appInstallTime = currentTime;
			
			System.DateTime messageTime = currentTime.AddMinutes (15);
			serializeData.messageTimes.Add (messageTime);

			messageTime = currentTime.AddMinutes (90);
			serializeData.messageTimes.Add (messageTime);

			messageTime = currentTime.AddHours (3);
			serializeData.messageTimes.Add (messageTime);

			messageTime = currentTime.AddHours (4);
			serializeData.messageTimes.Add (messageTime);

			messageTime = currentTime.AddHours (5);
			serializeData.messageTimes.Add (messageTime);

			messageTime = currentTime.AddHours (6);
			serializeData.messageTimes.Add (messageTime);

			serializeData.Save();
		}
	}
}
