using System.Collections.Generic;

/// <summary>
/// One reward: goods id and count.
/// </summary>
public class RewardData
{
    public int rewardModelId;
    public int rewardNum;

    /// <summary>
    /// Parses "goodsId=num,goodsId=num" ("goodsId" alone counts 1); empty or "0" gives an empty list.
    /// </summary>
    public static List<RewardData> ParseList(string text)
    {
        List<RewardData> list = new List<RewardData>();
        if (string.IsNullOrEmpty(text) || text.Trim() == "0")
        {
            return list;
        }
        foreach (string part in text.Split(','))
        {
            string[] pair = part.Split('=');
            int id, num = 1;
            if (!int.TryParse(pair[0].Trim(), out id) || (pair.Length > 1 && !int.TryParse(pair[1].Trim(), out num)))
            {
                Helper.LogError("RewardData: bad reward " + part);
                continue;
            }
            list.Add(new RewardData() { rewardModelId = id, rewardNum = num });
        }
        return list;
    }
}
