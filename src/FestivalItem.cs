using System.Collections.Generic;

/// <summary>
/// Root of StreamingAssets/xml_other_q_festival/q_festival.xml.
/// </summary>
public class FestivalConfig
{
    public List<FestivalItem> FestivalList = new List<FestivalItem>();
}

/// <summary>
/// A festival exchange: the goods it asks for ("goodsId=num,goodsId=num") and what it gives by
/// occupation ("occ,goodsId=num;occ,goodsId=num", occupation 0 for everyone).
/// </summary>
public class FestivalItem
{
    public int Id;
    public string GoodsDemand = string.Empty;
    public string GoodsAfter = string.Empty;
}
