/// <summary>
/// Super booster kinds; SUPER_SHIELD, the first member, has value 0.
/// </summary>
public enum SuperPreBoosterType {
	SUPER_SHIELD
}
