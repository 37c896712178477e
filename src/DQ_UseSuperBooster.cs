/*
 * Daily quest counting uses of one chosen super booster type. The type is kept in a field and
 * mirrored into the first sub-parameter so that Reload can restore it from saved data.
 */
using UnityEngine;

public class DQ_UseSuperBooster : DailyQuest {
	SuperPreBoosterType superPreBoosterType;

	public DQ_UseSuperBooster( int _target, int _rank, SuperPreBoosterType pbt ) {
		id = 5;
		targetID = MissionTargetID.USE_SUPERBOOSTER;
		isSuccess = false;

		targetNumber = _target;
		collected = 0;
		rank = _rank;
		this.superPreBoosterType = pbt;
		// Clearing first guarantees the type sits at index 0, the slot Reload reads.
		this.subParameters.Clear();
		this.subParameters.Add((int)pbt);
		descriptionID = 194;
	}

	public override void Reload()
	{
		base.Reload();

		if (subParameters.Count > 0)
		{
			superPreBoosterType = (SuperPreBoosterType)subParameters[0];
		}
		else
		{
			// With no saved sub-parameter, the quest defaults to SUPER_SHIELD.
			superPreBoosterType = SuperPreBoosterType.SUPER_SHIELD;
		}
	}

	public override void onNotify( MissionTargetID id, string info ) {
		if (isSuccess == true)
			return;

		if (targetID == id) {
			// info is parsed as the integer value of the used super booster and compared with the
			// chosen type; only a match counts.
			int index = int.Parse( info );
			SuperPreBoosterType spbt = (SuperPreBoosterType)index;
			if( spbt == superPreBoosterType ) {
				this.OnCollect( 1 );
			}
		}
	}

	public override string GetDescription() {
		return string.Format(GameManager.Instance.GetGameTextByID(descriptionID), targetNumber);
	}
}
