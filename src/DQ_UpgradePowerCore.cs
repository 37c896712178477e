/*
 * Daily quest counting power-core upgrades, one per matching notification, ignoring notifications
 * after success or with a different target.
 */
using UnityEngine;

public class DQ_UpgradePowerCore : DailyQuest {

	public DQ_UpgradePowerCore( int _target, int _rank ) {
		id = 10;
		targetID = MissionTargetID.UPGRADE_COREPOWER;
		isSuccess = false;

		targetNumber = _target;
		collected = 0;
		rank = _rank;
		descriptionID = 229; 
	}

	/// <summary>
	/// Only the base reload is needed here, since no extra state depends on saved sub-parameters.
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
