/// <summary>
/// One achievement of the achievement table.
/// </summary>
public class AchievementInfo
{
    public int AchID;
    /// <summary>Type 10 counts the set bits 1..AchMaxNum of finishNum.</summary>
    public int AchType;
    public string Icon;
    /// <summary>String ids of the name, the condition and the rewards text.</summary>
    public int Name;
    public int DescID;
    public int AchRewardStrID;
    public int AchMaxNum;
}

/// <summary>
/// The player's state of one achievement, as the server sends it.
/// </summary>
public class AchInfo
{
    public int finishNum;
    /// <summary>Above 0 once finished.</summary>
    public long finishTime;
    /// <summary>Above 0 once the reward is claimed.</summary>
    public long awardTime;
}
