/// <summary>
/// Holds a quest's id, description format, starting target and target step, and rank range, all
/// filled by Init after construction; GetDesFormat fetches text through GameManager by
/// desFormatTextID, which Init does not set.
/// </summary>
public class QuestInfo
{

	public int id;
	public string desFormat;
	public int startTarget,increaseTarget;
	public int startRank, maxRank;

    public int desFormatTextID;


    public QuestInfo ()
	{
	}


	public void Init(int _id, string _desFormat, int _startTarget, int _increaseTarget,int _startRank, int _maxRank)
	{
		id=_id;
		desFormat=_desFormat;
		startTarget=_startTarget;
		increaseTarget=_increaseTarget;
		startRank=_startRank;
		maxRank=_maxRank;
	}



    public string GetDesFormat()
    {

        return GameManager.Instance.GetGameTextByID(desFormatTextID);

    }

}
