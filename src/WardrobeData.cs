using System.Collections.Generic;
using System.Xml.Serialization;

/// <summary>
/// One suit of the wardrobe table (q_wardrobe). wa_needhorse is "sex,goodsId,goodsId;sex,..." and
/// wa_shuxing "sex,type=value,type=value;..."; a group with sex 0 is for every occupation.
/// DataManager.LoadWardrobeConfig parses them into FashionIds / ShuXingLei / ShuXingZhi, keyed
/// [wa_id][occupation]; the getters read them for the main player's occupation.
/// </summary>
public class WardrobeData
{
    public int wa_id;
    /// <summary>String id of the suit name.</summary>
    public int wa_name;
    public string wa_needhorse = string.Empty;
    public string wa_shuxing = string.Empty;

    [XmlIgnore]
    public Dictionary<int, Dictionary<int, List<int>>> FashionIds;
    [XmlIgnore]
    public Dictionary<int, Dictionary<int, List<int>>> ShuXingLei;
    [XmlIgnore]
    public Dictionary<int, Dictionary<int, List<int>>> ShuXingZhi;

    public int GetAllFashionIdNum(int id)
    {
        return MyList(FashionIds, id).Count;
    }

    public int GetFashionIdData(int id, int index)
    {
        return At(MyList(FashionIds, id), index);
    }

    public int GetAllFashionShuXingNum(int id)
    {
        return MyList(ShuXingLei, id).Count;
    }

    public int GetFashionShuXingLeiData(int id, int index)
    {
        return At(MyList(ShuXingLei, id), index);
    }

    public int GetAllFashionShuXingZhiNum(int id)
    {
        return MyList(ShuXingZhi, id).Count;
    }

    public int GetFashionShuXingZhiData(int id, int index)
    {
        return At(MyList(ShuXingZhi, id), index);
    }

    /// <summary>
    /// The list of suit id for the main player's occupation; empty when absent.
    /// </summary>
    private static List<int> MyList(Dictionary<int, Dictionary<int, List<int>>> dic, int id)
    {
        Player player = UnitySingleton<PlayerManager>.Instance.GetMainPlayer();
        int occ = player != null ? player.byOccupation : 0;
        Dictionary<int, List<int>> bySex;
        List<int> list;
        if (dic != null && dic.TryGetValue(id, out bySex) && bySex.TryGetValue(occ, out list))
        {
            return list;
        }
        return new List<int>();
    }

    private static int At(List<int> list, int index)
    {
        return index >= 0 && index < list.Count ? list[index] : 0;
    }
}
