/*
 * Drives daily quests through the ProfileManager singleton, which each test replaces with one
 * saving to its own temporary file. Quests receive events through onNotify as a MissionTargetID
 * plus a string of info. The assertions fix how each quest kind counts that info, how status
 * follows completion and claiming, and what survives a save and reload. The last test runs the
 * example program's entry point with arguments and checks what it prints.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

// The tests share the ProfileManager singleton, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class QuestTests {
	// A fresh ProfileManager saving to a temporary file, its profile holding the quests at their index.
	static string NewProfile( params DailyQuest[] quests ) {
		// A new Guid-named file per call keeps one test's saved profile from being loaded by
		// another.
		string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
		// Replacing Instance drops any cached profile, so GetMyProfile finds no file at the new
		// path and starts an empty Profile.
		ProfileManager.Instance = new ProfileManager { saveFilePath = path };
		for (int i = 0; i < quests.Length; i++) {
			// inUserID is set to the index, as the example program does before any event.
			quests[i].inUserID = i;
			ProfileManager.Instance.GetMyProfile().GetDailyQuests().Add(quests[i]);
		}
		return path;
	}

	[Fact]
	public void CountsQuantityOfItsOwnTarget() {
		DailyQuest enemy = new DQ_DestroyEnemy(100, 1), boss = new DQ_DestroyBoss(5, 1), endless = new DQ_PlayEndlessMode(5, 1);
		NewProfile(enemy, boss, endless);
		foreach (DailyQuest q in new[] { enemy, boss, endless }) {
			// Each quest counts only its own target: DESTROY_ENEMY "30" gives the enemy quest 30,
			// PLAY_ENDLESS "2" gives the endless quest 2, and the boss quest stays 0.
			q.onNotify(MissionTargetID.DESTROY_ENEMY, "30");
			q.onNotify(MissionTargetID.PLAY_ENDLESS, "2");
		}
		Assert.Equal(new[] { 30, 0, 2 }, new[] { enemy.collected, boss.collected, endless.collected });
	}

	[Fact]
	public void WinLevelRangeIsInclusive() {
		DQ_WinLevel q = new DQ_WinLevel(10, 1, 5, 10);
		NewProfile(q);
		// Levels 5, 7 and 10 lie in 5..10 while 4 and 11 do not, so 3 are counted.
		foreach (string level in new[] { "4", "5", "7", "10", "11" })
			q.onNotify(MissionTargetID.PASSED_LEVEL, level);
		Assert.Equal(3, q.collected);
	}

	[Fact]
	public void BoosterCountsOnlyItsOwnType() {
		DQ_UseBooster booster = new DQ_UseBooster(5, 1, PreBoosterType.B_BOOSTER);
		DQ_UseSuperBooster super = new DQ_UseSuperBooster(5, 1, SuperPreBoosterType.SUPER_SHIELD);
		NewProfile(booster, super);
		// "0" is each enum's first member, so each quest counts exactly one of the two reports.
		foreach (string type in new[] { "0", "1" }) {
			booster.onNotify(MissionTargetID.USE_BOOSTER, type);
			super.onNotify(MissionTargetID.USE_SUPERBOOSTER, type);
		}
		Assert.Equal(1, booster.collected);
		Assert.Equal(1, super.collected);
	}

	[Fact]
	public void EndlessRunKeepsBestReport() {
		DQ_ReachDestroyedEnemyEndlessMode q = new DQ_ReachDestroyedEnemyEndlessMode(100, 1);
		NewProfile(q);
		q.onNotify(MissionTargetID.DESTROY_ENDLESSMODE_ENEMY, "30");
		// The lower second report does not replace the best one, so collected stays at 30.
		q.onNotify(MissionTargetID.DESTROY_ENDLESSMODE_ENEMY, "20");
		Assert.Equal(30, q.collected);
	}

	[Fact]
	public void UpgradesCountOneEachIgnoringInfo() {
		DailyQuest main = new DQ_UpgradeMainShip(5, 1), tiny = new DQ_UpgradeTinyShip(5, 1), core = new DQ_UpgradePowerCore(5, 1);
		NewProfile(main, tiny, core);
		foreach (DailyQuest q in new[] { main, tiny, core }) {
			// The info "7" is ignored and each matching event counts one, so the tiny ship quest
			// counts both UPGRADE_SUBSHIP reports.
			q.onNotify(MissionTargetID.UPGRADE_MAINSHIP, "7");
			q.onNotify(MissionTargetID.UPGRADE_SUBSHIP, "7");
			q.onNotify(MissionTargetID.UPGRADE_SUBSHIP, "7");
			q.onNotify(MissionTargetID.UPGRADE_COREPOWER, "7");
		}
		Assert.Equal(new[] { 1, 2, 1 }, new[] { main.collected, tiny.collected, core.collected });
	}

	[Fact]
	public void StatusFollowsCompletionAndClaimAndEachStepSaves() {
		DQ_DestroyEnemy q = new DQ_DestroyEnemy(10, 1);
		string path = NewProfile(q);
		// Claiming before completion still sets and saves isClaimed, yet status stays 0.
		q.Claim();
		Assert.Equal(0, q.GetStatus());
		Assert.Contains("\"isClaimed\":true", File.ReadAllText(path));
		// The flag is cleared so the later steps start from an unclaimed quest.
		q.isClaimed = false;
		q.onNotify(MissionTargetID.DESTROY_ENEMY, "4");
		Assert.Equal(0, q.GetStatus());
		Assert.Contains("\"collected\":4", File.ReadAllText(path));
		// 4 plus 6 reaches the target 10, which sets isSuccess and status 1.
		q.onNotify(MissionTargetID.DESTROY_ENEMY, "6");
		Assert.True(q.isSuccess);
		Assert.Equal(1, q.GetStatus());
		// Another 6 leaves collected at 10, so the count stops at the target.
		q.onNotify(MissionTargetID.DESTROY_ENEMY, "6");
		Assert.Equal(10, q.collected);
		q.Claim();
		Assert.Equal(2, q.GetStatus());
	}

	[Fact]
	public void DescriptionsFormatTheirNumbers() {
		NewProfile();
		// The texts come from GameText.txt, with the quest's numbers put into the format.
		Assert.Equal("Destroy 50 enemies", new DQ_DestroyEnemy(50, 1).GetDescription());
		Assert.Equal("Win 3 levels between level 5 and level 10", new DQ_WinLevel(3, 1, 5, 10).GetDescription());
		Quest[] quests = { new DQ_DestroyBoss(7, 1), new DQ_UseBooster(7, 1, PreBoosterType.B_BOOSTER),
			new DQ_UseSuperBooster(7, 1, SuperPreBoosterType.SUPER_SHIELD), new DQ_PlayEndlessMode(7, 1),
			new DQ_ReachDestroyedEnemyEndlessMode(7, 1), new DQ_UpgradeMainShip(7, 1), new DQ_UpgradeTinyShip(7, 1),
			new DQ_UpgradePowerCore(7, 1) };
		// The added space lets " 7 " match even when the number ends the text.
		foreach (Quest q in quests)
			Assert.Contains(" 7 ", q.GetDescription() + " ");
	}

	[Fact]
	public void ProgressAndSettingsLoadBack() {
		DQ_WinLevel win = new DQ_WinLevel(5, 1, 5, 10);
		// (PreBoosterType)2 is no named member, yet it is expected to save, load back and match
		// the info "2".
		string path = NewProfile(win, new DQ_UseBooster(5, 1, (PreBoosterType)2), new DQ_DestroyEnemy(50, 1));
		win.onNotify(MissionTargetID.PASSED_LEVEL, "6");

		// A new manager at the same path reads the saved JSON, whose type names restore each
		// quest's own class.
		ProfileManager.Instance = new ProfileManager { saveFilePath = path };
		var quests = ProfileManager.Instance.GetMyProfile().GetDailyQuests();
		Assert.IsType<DQ_WinLevel>(quests[0]);
		Assert.IsType<DQ_UseBooster>(quests[1]);
		Assert.IsType<DQ_DestroyEnemy>(quests[2]);
		Assert.Equal(1, quests[0].collected);
		Assert.Equal(new[] { 5, 10 }, quests[0].subParameters);
		// Of these only "10" is in 5..10, so collected goes from the loaded 1 to 2, and the
		// booster quest counts the two "2" reports.
		foreach (string info in new[] { "4", "10", "11" })
			quests[0].onNotify(MissionTargetID.PASSED_LEVEL, info);
		foreach (string type in new[] { "0", "2", "2" })
			quests[1].onNotify(MissionTargetID.USE_BOOSTER, type);
		Assert.Equal(2, quests[0].collected);
		Assert.Equal(2, quests[1].collected);
	}

	[Fact]
	public void LevelEntryNeedsBothShipLevels() {
		// Entry passes at (5, 4) and fails when either number drops by one.
		LevelCondition condition = new LevelCondition(3, 5, 4);
		Assert.True(condition.IsGoodToPlay(5, 4));
		Assert.False(condition.IsGoodToPlay(5, 3));
		Assert.False(condition.IsGoodToPlay(4, 4));
	}

	[Fact]
	public void QuestInfoKeepsValuesAndReadsTextById() {
		QuestInfo info = new QuestInfo();
		// Init's numbers land in id, startTarget, increaseTarget, startRank and maxRank in that
		// order; the string is not checked.
		info.Init(1, "unused", 10, 5, 1, 3);
		Assert.Equal(new[] { 1, 10, 5, 1, 3 }, new[] { info.id, info.startTarget, info.increaseTarget, info.startRank, info.maxRank });
		// GetDesFormat is expected to return the unformatted text stored under this id.
		info.desFormatTextID = 191;
		Assert.Equal("Destroy {0} enemies", info.GetDesFormat());
	}

	[Fact]
	public void StartCreatesQuestsAndCountsArguments() {
		NewProfile();
		// Output is captured in a StringWriter and restored afterwards so the printed lines can be
		// checked.
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		// The two events are sent first, then "claim" "0" claims quest 0.
		Assembly.Load("Example").EntryPoint.Invoke(null, new object[] { new[] { "DESTROY_ENEMY", "30", "PASSED_LEVEL", "7", "claim", "0" } });
		Console.SetOut(console);
		string[] lines = output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
		// One printed line per quest, ten for the list the program creates on an empty profile.
		Assert.Equal(10, lines.Length);
		Assert.StartsWith("0: Destroy 50 enemies  30/50  status 0", lines[0]);
		// The third printed quest is the WinLevel one, and level 7 lies within 5..10, so it shows
		// 1 of 3.
		Assert.Contains("1/3", lines[2]);
		// The program and the test share the same Instance, so the claim shows in the test's
		// profile.
		Assert.True(ProfileManager.Instance.GetMyProfile().GetDailyQuests()[0].isClaimed);
	}
}
