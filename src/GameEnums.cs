/// <summary>
/// How a goods tip is opened; SHOW_OTHER shows goods that are not in the player's bag.
/// </summary>
public enum ShowType
{
    SHOW_OTHER,
}

/// <summary>
/// Where a floating HUD text drifts to.
/// </summary>
public enum ShowHUDType
{
    CENTER,
    TOPLEFT,
    TOPRIGHT,
    BOTTOMLEFT,
    BOTTOMRIGHT,
    TALK,
}

public enum RoleState
{
    STATE_IDLE,
    STATE_FIGHT,
}

/// <summary>
/// Activity types; the value is the type number of the ChargemoneyTable (index = type - 1).
/// </summary>
public enum eActionType
{
    PayEveryday = 3,
    PayTotal = 4,
    CostEveryday = 5,
    CostTotal = 6,
    Level = 7,
    Login = 8,
    ContinuityBuy = 11,
    ContinuityCost = 12,
    NewHorsePayByPay = 13,
    PropsConsume = 14,
    CelebrationOfAll = 23,
    NewHorseDayPay = 25,
    NewhorseAddUpPay = 26,
}
