/*
 * Daily quest counting sub-ship upgrades; every UPGRADE_SUBSHIP notification before success adds
 * one through OnCollect.
 */
using UnityEngine;

public class DQ_UpgradeTinyShip : DailyQuest {
	public DQ_UpgradeTinyShip( int _target, int _rank ) {
		id = 9;
		targetID = MissionTargetID.UPGRADE_SUBSHIP;
		isSuccess = false;

		targetNumber = _target;
		collected = 0;
		rank = _rank;
		descriptionID = 228; 
	}

	/// <summary>
	/// Defers entirely to the base reload, as this quest has no booster type or similar field to
	/// restore.
	/// </summary>
	public override void Reload()
	{
		base.Reload();
	}

	public override void onNotify( MissionTargetID id, string info ) {
		if (isSuccess == true)
			return;

		if (targetID == id) {
			OnCollect(1);
		}
	}

	public override string GetDescription() {
		return string.Format(GameManager.Instance.GetGameTextByID(descriptionID), targetNumber);
	}
}
