using System.Collections.Generic;

public class Quest {
	public int id;
	public MissionTargetID targetID;
	public bool isSuccess, isClaimed;
	public int targetNumber, collected, rank;
	public int descriptionID;
	public List<int> subParameters = new List<int>();

	public virtual void OnCollect( int num ) {
		collected += num;
		if (IsCompleted())
			isSuccess = true;
	}

	public virtual void Claim() {
		isClaimed = true;
	}

	public virtual void onNotify( MissionTargetID id, string info ) {
	}

	public virtual bool IsCompleted() {
		return collected >= targetNumber;
	}

	public virtual string GetDescription() {
		return GameManager.Instance.GetGameTextByID(descriptionID);
	}
}
