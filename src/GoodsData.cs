using System.Collections.Generic;

/// <summary>
/// Root of the goods table StreamingAssets/xml_other_q_goods/q_goods.xml.
/// </summary>
public class GoodsConfig
{
    public List<GoodsData> GoodsList = new List<GoodsData>();
}

/// <summary>
/// One row of the goods table (q_goods).
/// </summary>
public class GoodsData
{
    public int GoodIndex;
    /// <summary>String id of the goods name.</summary>
    public int Name;
    public string IconName;
    /// <summary>1 white, 2 green, 3 blue, 4 purple, 5 orange, 6 red.</summary>
    public int Quality;
    /// <summary>Model shown when a wardrobe piece is tried on.</summary>
    public int ModelidMale;
}
