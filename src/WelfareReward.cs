using System.Collections.Generic;

/// <summary>
/// A login or online reward row: its day and its rewards "goodsId=num,goodsId=num".
/// </summary>
public class WelfareReward
{
    public int DayID;
    public string Reward = string.Empty;

    private List<RewardData> rewards;
    private string parsedReward;

    public int GetAllRewardNum()
    {
        return Rewards().Count;
    }

    /// <summary>
    /// The reward at index, or null.
    /// </summary>
    public RewardData GetRewardData(int index)
    {
        List<RewardData> list = Rewards();
        return index >= 0 && index < list.Count ? list[index] : null;
    }

    private List<RewardData> Rewards()
    {
        if (rewards == null || parsedReward != Reward)
        {
            rewards = RewardData.ParseList(Reward);
            parsedReward = Reward;
        }
        return rewards;
    }
}

/// <summary>Seven-day login reward.</summary>
public class WelfareSevenReward : WelfareReward
{
}

/// <summary>Thirty-day login reward.</summary>
public class ThirtyReward : WelfareReward
{
}

/// <summary>
/// Online-time reward: claimable after DayTime seconds online that day.
/// </summary>
public class OnlineReward : WelfareReward
{
    public int DayTime;
    /// <summary>String id of the description.</summary>
    public int DayTimeDesc;
}
