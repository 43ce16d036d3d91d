using System.Collections.Generic;
using System.Globalization;
using System.Xml.Serialization;

// The tables DataManager loads, as XmlSerializer reads them: root element = class name, a list
// field = an element holding one element per row named after the row class.

/// <summary>Root of q_wardrobe.</summary>
public class WardrobeConfig
{
    public List<WardrobeData> wardrobeDatas = new List<WardrobeData>();
}

/// <summary>Root of the string table q_string.</summary>
public class StringConfig
{
    public List<StringItem> StringList = new List<StringItem>();
}

public class StringItem
{
    public int ID;
    public string Text = string.Empty;
}

/// <summary>Root of q_pkstate: the sign of each attack mode.</summary>
public class PKStateConfig
{
    public List<PKState> pkInfo = new List<PKState>();
}

public class PKState
{
    /// <summary>Attack mode, compared with Player.bAttackModel.</summary>
    public int State;
    /// <summary>String id of the mode's sign.</summary>
    public int SignID;
}

/// <summary>A guild member's entry as the server sends it.</summary>
public class TradeMember
{
    public byte byJob;
}

public class TipMessageConfig
{
}

public class TaskValue
{
}

public class CurrencyConfig
{
}

public class WarConfiger
{
}

/// <summary>Root of q_guild.</summary>
public class GuildInformation
{
    public List<GuildItem> GuildList = new List<GuildItem>();
}

public class GuildItem
{
    public int Level;
}

/// <summary>Root of ChangeJob.</summary>
public class ChangeJob
{
    public List<JobItem> ItemList = new List<JobItem>();
}

public class JobItem
{
    public int OccType;
    public int ModelID;
    /// <summary>String id of the job title.</summary>
    public int TitleNameID;
}

/// <summary>Root of q_VipConfiger.</summary>
public class VipConfiger
{
    public List<VipInfo> VipList = new List<VipInfo>();
}

public class VipInfo
{
    public int VipLevel;
    public List<VipPrivilege> RiviegeList = new List<VipPrivilege>();
}

public class VipPrivilege
{
    public int _Type;
    public float _Value;
}

/// <summary>Root of q_liveness.</summary>
public class LivenessManager
{
    public List<LivenessItem> LivenessList = new List<LivenessItem>();
}

public class LivenessItem
{
    public int ID;
}

/// <summary>Root of q_guide.</summary>
public class GuideConfig
{
    public List<GuideItem> GuideList = new List<GuideItem>();
}

/// <summary>A guide: its index, and its trigger (type, group, task), or the level of a level guide.</summary>
public class GuideItem
{
    public int ID;
    public int type;
    public int group;
    public int task;
    public int level;
}

/// <summary>Root of q_livenessaward.</summary>
public class LivenessawardManager
{
    public List<LivenessawardItem> LivenessawardList = new List<LivenessawardItem>();
}

public class LivenessawardItem
{
    public int ID;
    /// <summary>"goodsId=num,goodsId=num".</summary>
    public string Reward = string.Empty;
    [XmlIgnore]
    public List<RewardData> RewardList = new List<RewardData>();

    public void SetList(string reward)
    {
        RewardList = RewardData.ParseList(reward);
    }
}

/// <summary>Root of q_inherit.</summary>
public class InheritManager
{
    public List<InheritItem> InheritList = new List<InheritItem>();
}

public class InheritItem
{
    public int Level;
    /// <summary>"goodsId=num,goodsId=num".</summary>
    public string Cost = string.Empty;
    /// <summary>A number, e.g. "0.8".</summary>
    public string SucessRate = string.Empty;
    [XmlIgnore]
    public List<RewardData> CostList = new List<RewardData>();
    [XmlIgnore]
    public float SucessRateValue;

    public void SetCostList(string cost)
    {
        CostList = RewardData.ParseList(cost);
    }

    public void SetSucessRate(string rate)
    {
        if (!float.TryParse(rate, NumberStyles.Float, CultureInfo.InvariantCulture, out SucessRateValue))
        {
            Helper.LogError("InheritItem " + Level + ": bad SucessRate " + rate);
        }
    }
}

/// <summary>Root of q_guildLv.</summary>
public class guildLvManager
{
    public List<guildLv> guildLvList = new List<guildLv>();
}

public class guildLv
{
    public int Level;
    /// <summary>Comma-separated ints, parsed into UseList.</summary>
    public string sType = string.Empty;
    /// <summary>Comma-separated ints, parsed into OrderList.</summary>
    public string sOrder = string.Empty;
    [XmlIgnore]
    public List<int> UseList = new List<int>();
    [XmlIgnore]
    public List<int> OrderList = new List<int>();

    public void SetType(string type)
    {
        UseList = ParseInts(type);
    }

    public void SetOrder(string order)
    {
        OrderList = ParseInts(order);
    }

    private List<int> ParseInts(string text)
    {
        List<int> list = new List<int>();
        foreach (string part in (text ?? string.Empty).Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries))
        {
            int value;
            if (int.TryParse(part.Trim(), out value))
            {
                list.Add(value);
            }
            else
            {
                Helper.LogError("guildLv " + Level + ": bad number " + part);
            }
        }
        return list;
    }
}

/// <summary>Root of q_zone_tower.</summary>
public class BrushTowerConfig
{
    public List<BrushTowerItem> BrushList = new List<BrushTowerItem>();
}

/// <summary>Root of bossmovieconfig.</summary>
public class BossMovieConfig
{
    public List<BossMoveInfo> BossmovieList = new List<BossMoveInfo>();
}

public class BossMoveInfo
{
    public int MapID;
}
