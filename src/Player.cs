using System.Collections.Generic;
using com.game.proto;

/// <summary>
/// A player as the client sees it: made from the login reply's PlayerBase; the activity totals and
/// goods counts are filled by later server replies.
/// </summary>
public class Player
{
    public long ID;
    public string DisName;
    public int byLevel;
    public int byOccupation;
    public int ModelID;
    public int bAttackModel;
    public RoleState RState;
    /// <summary>
    /// Charge or cost total of each activity type, by type.
    /// </summary>
    public Dictionary<int, int> ChargemoneyTotal = new Dictionary<int, int>();
    /// <summary>
    /// Count of each goods the player holds, by goods id.
    /// </summary>
    public Dictionary<int, int> GoodsNum = new Dictionary<int, int>();
    private List<Equipment> equips;

    public Player(PlayerBase data)
    {
        ID = data.id;
        DisName = data.name;
        byLevel = data.level;
        byOccupation = data.job;
        ModelID = data.modelId;
        equips = data.equips;
    }

    public List<Equipment> GetCurEquip()
    {
        return equips;
    }

    public int GetChargemoneyTotalNumber(int actionType)
    {
        int num = 0;
        ChargemoneyTotal.TryGetValue(actionType, out num);
        return num;
    }

    public int GetGoodsNum(int goodsId)
    {
        int num = 0;
        GoodsNum.TryGetValue(goodsId, out num);
        return num;
    }
}
