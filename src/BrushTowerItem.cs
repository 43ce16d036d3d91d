/// <summary>
/// One floor of the tower table (q_zone_tower); costs are "currency=amount".
/// </summary>
public class BrushTowerItem
{
    public int Index;
    public string GoldCost = string.Empty;
    public string GemCost = string.Empty;
    /// <summary>String id of the buff text, with {0} gold and {1} gem cost.</summary>
    public int DescStrID;
    public int MonsterNum;
}
