/*
 * Daily quest for playing endless mode, setting identity, target count and description text but no
 * notification handling of its own.
 */
using UnityEngine;

public class DQ_PlayEndlessMode : DailyQuest {
	public DQ_PlayEndlessMode( int _target, int _rank ) {
		id = 6;
		targetID = MissionTargetID.PLAY_ENDLESS;
		isSuccess = false;

		targetNumber = _target;
		collected = 0;
		rank = _rank;
		descriptionID = 195;
	}

	public override string GetDescription() {
		return string.Format(GameManager.Instance.GetGameTextByID(descriptionID), targetNumber);
	}
}
