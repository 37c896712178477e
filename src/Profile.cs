using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

public class Profile {
	public List<DailyQuest> dailyQuests = new List<DailyQuest>();

	public List<DailyQuest> GetDailyQuests() {
		return dailyQuests;
	}

	// Writes the whole profile as JSON to ProfileManager's save file.
	public void SaveDataToLocal( bool save ) {
		File.WriteAllText(ProfileManager.Instance.saveFilePath, JsonConvert.SerializeObject(this, ProfileManager.jsonSettings));
	}
}
