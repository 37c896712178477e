/*
 * Daily quest tracking the highest destroyed-enemy count reported for endless mode, keeping the
 * best single report rather than summing reports.
 */
using UnityEngine;

public class DQ_ReachDestroyedEnemyEndlessMode : DailyQuest {
	public DQ_ReachDestroyedEnemyEndlessMode( int _target, int _rank ) {
		id = 7;
		targetID = MissionTargetID.DESTROY_ENDLESSMODE_ENEMY;
		collected = 0;
		isSuccess = false;

		targetNumber = _target;
		rank = _rank;
		descriptionID = 196;
	}

	public override void onNotify(MissionTargetID id, string info) {
		if (isSuccess == true)
			return;

		if (targetID == id) {
			int destroyed = int.Parse( info );
			// Keeps the maximum, so reports of 12 then 8 leave collected at 12.
			if( this.collected < destroyed ) {
				this.collected = destroyed;
			}
		}
	}

	public override string GetDescription() {
		return string.Format(GameManager.Instance.GetGameTextByID(descriptionID), targetNumber);
	}
}
