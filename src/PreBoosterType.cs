/// <summary>
/// Booster kinds a quest can require; B_BOOSTER, the first member, has value 0.
/// </summary>
public enum PreBoosterType {
	B_BOOSTER
}
