/*
 * Defines daily quests that react to game events, count progress toward a target, and save
 * themselves into the player's profile. An event reaches onNotify, which matches the target ID and
 * turns the info string into an amount for OnCollect. OnCollect and Claim then write the quest
 * into slot inUserID of the profile's daily quest list and save it locally. Subclasses set the
 * quest ID, event type and text ID in their constructors. The level quest also stores its level
 * range in subParameters so that Reload can restore it.
 */
using UnityEngine;
using System.Collections.Generic;

public class DailyQuest : Quest
{
    /// <summary>
    /// Index of this quest in the profile's daily quest list. OnCollect and Claim overwrite that
    /// slot, so it must be a valid index.
    /// </summary>
    public int inUserID = 0;
    public DailyQuest()
    {
    }

    public virtual void Reload()
    {
    }

    public override void OnCollect(int num)
    {
        // Once collected reaches targetNumber, later events add no progress and cause no further
        // save.
        if (IsCompleted())
            return;
        base.OnCollect(num);

        List<DailyQuest> allDailyQuests = ProfileManager.Instance.GetMyProfile().GetDailyQuests();
        allDailyQuests[inUserID] = this;
        ProfileManager.Instance.GetMyProfile().SaveDataToLocal(true);
    }
    /// <summary>
    /// call when quest is claimed
    /// </summary>
    public override void Claim()
    {
        base.Claim();

        List<DailyQuest> allDailyQuests = ProfileManager.Instance.GetMyProfile().GetDailyQuests();
        allDailyQuests[inUserID] = this;
        ProfileManager.Instance.GetMyProfile().SaveDataToLocal(true);
    }
    public override void onNotify(MissionTargetID id, string info)
    {
        if (isSuccess)
            return;
        if (targetID == id)
        {
            // info must hold a whole number; int.Parse throws if it does not.
            int num = int.Parse(info);
            OnCollect(num);
        }
    }
    public override bool IsCompleted()
    {
        return (collected >= targetNumber);
    }
    /// <summary>
    /// 0 chua hoan thanh 1 hoan thanh(coin chua nhan) 2 hoan thanh(coin da nhan)
    /// </summary>
    /// <returns></returns>
    public int GetStatus()
    {
        // Claimed is only counted together with completion, so a claimed quest that is not
        // complete still reports 0.
        if (IsCompleted() && isClaimed)
            return 2;
        if (IsCompleted())
            return 1;
        return 0;
    }
}
public class DQ_DestroyEnemy : DailyQuest
{
    public DQ_DestroyEnemy(int _target, int _rank)
    {
        id = 1;
        targetID = MissionTargetID.DESTROY_ENEMY;
        isSuccess = false;
        targetNumber = _target;//so luong quai
        collected = 0;
        rank = _rank;
        descriptionID = 191;
    }
    public override string GetDescription()
    {
        return string.Format(GameManager.Instance.GetGameTextByID(descriptionID), targetNumber);
    }
}
public class DQ_DestroyBoss : DailyQuest
{
    public DQ_DestroyBoss(int _target, int _rank)
    {
        id = 2;
        targetID = MissionTargetID.KILLED_BOSS;
        isSuccess = false;
        targetNumber = _target;//so luong boss
        collected = 0;
        rank = _rank;
        descriptionID = 197;
    }
    public override string GetDescription()
    {
        return string.Format(GameManager.Instance.GetGameTextByID(descriptionID), targetNumber);
    }
}
public class DQ_WinLevel : DailyQuest
{

    int minLevel, maxLevel;
    public DQ_WinLevel(int _target, int _rank, int _minLevel, int _maxLevel)
    {
        id = 3;
        targetID = MissionTargetID.PASSED_LEVEL;
        isSuccess = false;
        targetNumber = _target;//so luong level
        collected = 0;
        rank = _rank;

        minLevel = _minLevel;
        maxLevel = _maxLevel;
        descriptionID = 192;

        // Clearing first keeps the range at index 0 (min) and index 1 (max), which is the order
        // Reload reads.
        subParameters.Clear();
        subParameters.Add(minLevel);
        subParameters.Add(maxLevel);
    }
    public override void Reload()
    {
        base.Reload();
        minLevel = subParameters[0];
        maxLevel = subParameters[1];
    }
    public override void onNotify(MissionTargetID id, string info)
    {
        if (isSuccess)
            return;
        if (targetID == id)
        {
            int levelID = int.Parse(info);
            // The range is inclusive. With minLevel 5 and maxLevel 10, info "5" or "10" adds one
            // and "11" adds nothing.
            if (levelID >= minLevel && levelID <= maxLevel)
                OnCollect(1);
        }
    }
    public override string GetDescription()
    {
        return string.Format(GameManager.Instance.GetGameTextByID(descriptionID), targetNumber, minLevel, maxLevel);
    }
}
