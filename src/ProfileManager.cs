using System.IO;
using Newtonsoft.Json;

public class ProfileManager {
	public static ProfileManager Instance = new ProfileManager();

	// Type names keep each quest's own class; lists that a constructor filled are replaced on load.
	public static JsonSerializerSettings jsonSettings = new JsonSerializerSettings {
		TypeNameHandling = TypeNameHandling.Auto,
		ObjectCreationHandling = ObjectCreationHandling.Replace
	};

	public string saveFilePath = "profile.json";
	Profile myProfile;

	public Profile GetMyProfile() {
		if (myProfile != null)
			return myProfile;

		if (File.Exists(saveFilePath)) {
			myProfile = JsonConvert.DeserializeObject<Profile>(File.ReadAllText(saveFilePath), jsonSettings);
			// Private settings are not saved: each quest restores them from subParameters.
			foreach (DailyQuest quest in myProfile.GetDailyQuests())
				quest.Reload();
		} else {
			myProfile = new Profile();
		}
		return myProfile;
	}
}
