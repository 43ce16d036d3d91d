namespace com.game.proto
{
    // Message ids, the 4-byte id of each frame. Each module has its own range (Login 100+, Zone 200+,
    // Chat 300+, Task 400+), so an id names one message across all four enums.

    public enum Protos_Login
    {
        GLUpdateServerInfo = 101,
        GLConnClose = 102,
        LGConnClose = 103,
        GLResSelect = 104,
        ResServerInfos = 105,
        LGLoadPlayer = 106,
        ReqTokenLogin = 107,
        ReqGetAward = 108,
        ReqVIPInfo = 109,
        ReqGetWelfare = 110,
        ReqShowOrHideTitle = 111,
        ReqCollectFashion = 112,
        ReqFestival = 113,
    }

    public enum Protos_Zone
    {
        ReqEnterZone = 201,
        ReqOutZone = 202,
        ReqSelectAward = 203,
        ReqZoneCancelSignup = 204,
        ReqZoneInfo = 205,
        ReqZoneSignup = 206,
        ResEnterZone = 207,
        ResSweepZone = 208,
        ResZoneCancelSignup = 209,
        ResZoneChange = 210,
        ResZoneInfo = 211,
        ResZoneSignup = 212,
        ReqCheckSweep = 213,
        ReqSweepTowerBuff = 214,
        ResBattleChangeInfo = 215,
    }

    public enum Protos_Chat
    {
        ReqGuildBuild = 301,
        ResGuildBuild = 302,
    }

    public enum Protos_Task
    {
        ResTaskList = 401,
        ReqAchAward = 402,
    }
}
