/*
 * Holds a quest's progress: OnCollect adds to collected and marks success once the subclass's
 * IsCompleted holds, while claiming and text lookup are separate steps.
 */
using System.Collections.Generic;

public abstract class Quest {
	public int id;
	public MissionTargetID targetID;
	public bool isSuccess, isClaimed;
	public int targetNumber, collected, rank;
	public int descriptionID;
	public List<int> subParameters = new List<int>();

	public virtual void OnCollect( int num ) {
		collected += num;
		// isSuccess is only ever set here, never cleared.
		if (IsCompleted())
			isSuccess = true;
	}

	public virtual void Claim() {
		isClaimed = true;
	}

	public abstract void onNotify( MissionTargetID id, string info );

	public abstract bool IsCompleted();

	public virtual string GetDescription() {
		return GameManager.Instance.GetGameTextByID(descriptionID);
	}
}
