using System.Collections.Generic;
using System.Xml.Serialization;

/// <summary>
/// One open/close period of an activity, "yyyy-MM-dd HH:mm:ss".
/// </summary>
public class ActivityTime
{
    public string OpenTime;
    public string CloseTime;
}

/// <summary>
/// Root of StreamingAssets/xml_other_q_chargemoney/q_chargemoney.xml.
/// </summary>
public class ChargemoneyConfig
{
    public List<Chargemoney> ChargemoneyList = new List<Chargemoney>();
}

/// <summary>
/// One entry of a payment or activity table (DataManager.ChargemoneyTable[type - 1][ID]).
/// The row carries three raw strings that Parse turns into the lists the windows read:
/// - qReward: reward tiers separated by '|'; a tier is groups "occ:goodsId=num,goodsId=num"
///   separated by ';'. Occupation 0 is the list shared by all, 1..5 one occupation each, e.g.
///   "0:1001=10;1:1101=1;2:1102=1|0:1001=20". ShowNormalRewardList is the selected tier (tier 1
///   at first), always at least 6 lists long.
/// - qLvReward: "level:goodsId=num,goodsId=num;level:..." gives ShowNormalRewardByLvList, with
///   every level's ShowNormalRewardByLvListCanGet state 0 (not claimed).
/// - qOpenCloseTime: periods "open|close" separated by ';' give OpenCloseTimeTotal.
/// The other members are plain values that the table or later server replies set.
/// </summary>
public class Chargemoney
{
    public int ID;
    public int type;
    public int money;
    public int stone;
    public int qDiamond;
    public int qDescribe;
    public int qGetRewardTimes;
    public int qShowWhenTimeOver;
    public int ReGetRewards;
    public int isGetReward;
    public int UseTimes;
    public string appcommodity = string.Empty;
    public string qTime = string.Empty;
    public int Lv;
    public int q_vipLevel;
    public int q_vipNum;
    public int q_vipNeedNum;

    private string _qReward = string.Empty, _qLvReward = string.Empty, _qOpenCloseTime = string.Empty;
    private bool parsed;
    private List<List<List<RewardData>>> rewardTiers;
    private List<List<RewardData>> showNormalRewardList;
    private Dictionary<int, List<RewardData>> showNormalRewardByLvList;
    private Dictionary<int, int> showNormalRewardByLvListCanGet;
    private List<ActivityTime> openCloseTimeTotal;

    public string qReward { get { return _qReward; } set { _qReward = value ?? string.Empty; parsed = false; } }
    public string qLvReward { get { return _qLvReward; } set { _qLvReward = value ?? string.Empty; parsed = false; } }
    public string qOpenCloseTime { get { return _qOpenCloseTime; } set { _qOpenCloseTime = value ?? string.Empty; parsed = false; } }

    [XmlIgnore]
    public List<List<RewardData>> ShowNormalRewardList { get { Parse(false); return showNormalRewardList; } }
    [XmlIgnore]
    public Dictionary<int, List<RewardData>> ShowNormalRewardByLvList { get { Parse(false); return showNormalRewardByLvList; } }
    [XmlIgnore]
    public Dictionary<int, int> ShowNormalRewardByLvListCanGet { get { Parse(false); return showNormalRewardByLvListCanGet; } }
    [XmlIgnore]
    public List<ActivityTime> OpenCloseTimeTotal { get { Parse(false); return openCloseTimeTotal; } }

    /// <summary>
    /// The current period: the first one not closed yet, as a one-element list; empty if none.
    /// </summary>
    [XmlIgnore]
    public List<ActivityTime> OpenCloseTime
    {
        get
        {
            List<ActivityTime> list = new List<ActivityTime>();
            foreach (ActivityTime time in OpenCloseTimeTotal)
            {
                if (!MySingleton<Helper>.Instance.IsOnDate(time.CloseTime))
                {
                    list.Add(time);
                    break;
                }
            }
            return list;
        }
    }

    /// <summary>
    /// Parses the raw strings (the loader calls it once; the lists call it on first use).
    /// </summary>
    public void Parse()
    {
        Parse(true);
    }

    private void Parse(bool force)
    {
        if (parsed && !force)
        {
            return;
        }
        parsed = true;
        rewardTiers = new List<List<List<RewardData>>>();
        if (_qReward.Trim() != string.Empty && _qReward.Trim() != "0")
        {
            foreach (string tier in _qReward.Split('|'))
            {
                List<List<RewardData>> lists = NewOccLists();
                foreach (string group in tier.Split(new char[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries))
                {
                    int occ;
                    string[] parts = group.Split(':');
                    if (parts.Length != 2 || !int.TryParse(parts[0].Trim(), out occ) || occ < 0)
                    {
                        Helper.LogError("Chargemoney " + ID + ": bad qReward group " + group);
                        continue;
                    }
                    while (lists.Count <= occ)
                    {
                        lists.Add(new List<RewardData>());
                    }
                    lists[occ].AddRange(RewardData.ParseList(parts[1]));
                }
                rewardTiers.Add(lists);
            }
        }
        showNormalRewardList = rewardTiers.Count > 0 ? rewardTiers[0] : NewOccLists();

        showNormalRewardByLvList = new Dictionary<int, List<RewardData>>();
        showNormalRewardByLvListCanGet = new Dictionary<int, int>();
        foreach (string group in _qLvReward.Split(new char[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries))
        {
            int level;
            string[] parts = group.Split(':');
            if (parts.Length != 2 || !int.TryParse(parts[0].Trim(), out level))
            {
                Helper.LogError("Chargemoney " + ID + ": bad qLvReward group " + group);
                continue;
            }
            if (!showNormalRewardByLvList.ContainsKey(level))
            {
                showNormalRewardByLvList[level] = new List<RewardData>();
            }
            showNormalRewardByLvList[level].AddRange(RewardData.ParseList(parts[1]));
            showNormalRewardByLvListCanGet[level] = 0;
        }

        openCloseTimeTotal = new List<ActivityTime>();
        foreach (string period in _qOpenCloseTime.Split(new char[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries))
        {
            string[] parts = period.Split('|');
            if (parts.Length != 2)
            {
                Helper.LogError("Chargemoney " + ID + ": bad qOpenCloseTime period " + period);
                continue;
            }
            openCloseTimeTotal.Add(new ActivityTime() { OpenTime = parts[0].Trim(), CloseTime = parts[1].Trim() });
        }
    }

    private static List<List<RewardData>> NewOccLists()
    {
        List<List<RewardData>> lists = new List<List<RewardData>>();
        for (int i = 0; i < 6; i++)
        {
            lists.Add(new List<RewardData>());
        }
        return lists;
    }

    /// <summary>
    /// Selects reward tier (1-based) into ShowNormalRewardList; a tier that does not exist gives
    /// empty lists.
    /// </summary>
    public void SetShowNormalRewardListIndex(int tier)
    {
        Parse(false);
        showNormalRewardList = tier >= 1 && tier <= rewardTiers.Count ? rewardTiers[tier - 1] : NewOccLists();
    }

    /// <summary>
    /// Number of reward tiers in qReward.
    /// </summary>
    public int GetRewardListCount()
    {
        Parse(false);
        return rewardTiers.Count;
    }
}
