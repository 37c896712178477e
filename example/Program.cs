// Does the game's part: gives the profile its daily quests, sends them the events given as
// arguments (`<MissionTargetID> <info>` or `claim <index>`), saves and prints each quest.
using System;
using System.Collections.Generic;

List<DailyQuest> quests = ProfileManager.Instance.GetMyProfile().GetDailyQuests();
if (quests.Count == 0) {
	quests.AddRange(new DailyQuest[] {
		new DQ_DestroyEnemy(50, 1), new DQ_DestroyBoss(2, 1), new DQ_WinLevel(3, 1, 5, 10),
		new DQ_UseBooster(2, 1, PreBoosterType.B_BOOSTER), new DQ_UseSuperBooster(1, 1, SuperPreBoosterType.SUPER_SHIELD),
		new DQ_PlayEndlessMode(3, 1), new DQ_ReachDestroyedEnemyEndlessMode(100, 1),
		new DQ_UpgradeMainShip(1, 1), new DQ_UpgradeTinyShip(1, 1), new DQ_UpgradePowerCore(1, 1)
	});
	for (int i = 0; i < quests.Count; i++)
		quests[i].inUserID = i;
}

for (int a = 0; a + 1 < args.Length; a += 2) {
	if (args[a] == "claim") {
		quests[int.Parse(args[a + 1])].Claim();
		continue;
	}
	MissionTargetID id = Enum.Parse<MissionTargetID>(args[a]);
	// By index: OnCollect writes each quest back into this list.
	for (int i = 0; i < quests.Count; i++)
		quests[i].onNotify(id, args[a + 1]);
}

ProfileManager.Instance.GetMyProfile().SaveDataToLocal(true);
for (int i = 0; i < quests.Count; i++)
	Console.WriteLine($"{i}: {quests[i].GetDescription()}  {quests[i].collected}/{quests[i].targetNumber}  status {quests[i].GetStatus()}");
