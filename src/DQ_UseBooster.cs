/*
 * Daily quest counting uses of one chosen booster type. The type lives both in a field and as the
 * first sub-parameter, so Reload can rebuild the field from saved sub-parameters.
 */
using UnityEngine;

public class DQ_UseBooster : DailyQuest {
	PreBoosterType preBoosterType;

	public DQ_UseBooster( int _target, int _rank, PreBoosterType pbt ) {
		id = 4;
		targetID = MissionTargetID.USE_BOOSTER;
		isSuccess = false;

		targetNumber = _target;
		collected = 0;
		rank = _rank;
		this.preBoosterType = pbt;
		// Clearing first puts the type at index 0, which Reload reads back.
		this.subParameters.Clear();
		this.subParameters.Add( (int)pbt );
		descriptionID = 193;
	}

	public override void Reload()
	{
		base.Reload();

		if (subParameters.Count > 0)
		{
			this.preBoosterType = (PreBoosterType)subParameters[0];
		}
		else
		{
			// With no saved sub-parameter, the quest falls back to B_BOOSTER.
			this.preBoosterType = PreBoosterType.B_BOOSTER;
		}
	}

	public override void onNotify( MissionTargetID id, string info ) {
		if (isSuccess == true)
			return;

		if (targetID == id) {
			// info carries the used booster as an integer string; a booster of another type is
			// ignored.
			int index = int.Parse( info );
			PreBoosterType pbt = (PreBoosterType)index;

			if( pbt == preBoosterType ) {
				this.OnCollect( 1 );
			}
		}
	}

	public override string GetDescription() {
		return string.Format(GameManager.Instance.GetGameTextByID(descriptionID), targetNumber);
	}
}
