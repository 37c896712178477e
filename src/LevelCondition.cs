/// <summary>
/// Stores minimum main and sub ship levels for a level; IsGoodToPlay passes only when both given
/// levels reach those minimums.
/// </summary>
public class LevelCondition
{
	public int level;
	public int mainShipLevel,subShipLevel;


	public LevelCondition (int _level, int _mainShipLevel, int _subShipLevel)
	{


		level=_level;
		mainShipLevel=_mainShipLevel;
		subShipLevel=_subShipLevel;

	}


	public bool IsGoodToPlay(int msLevel, int ssLevel)
    {

		if (mainShipLevel > msLevel) return false;
		if (subShipLevel <= ssLevel) return true;
		return false;
    }


}
