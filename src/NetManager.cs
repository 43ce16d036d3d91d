/*
 * Each Send method builds one request and serializes it with ProtobufSerializer together with the
 * message's msgID. It then passes the frame to the single GameNet this singleton owns. None of
 * them checks the connection: when Connect has not succeeded, GameNet logs and drops the frame, so
 * the caller gets no error back.
 */
using com.game.proto;
using com.game.Public.Message;

/// <summary>
/// Owns the connection to the chosen game server and sends the requests the windows make.
/// </summary>
public class NetManager : UnitySingleton<NetManager>
{
    private GameNet gameNet = new GameNet();

    public GameNet GetGameNet()
    {
        return gameNet;
    }

    /// <summary>Connects to GameApp.ChoseServerInfo (read from the server setting).</summary>
    public void Connect()
    {
        // ChoseServerInfo is read at call time, so the server must be chosen before connecting;
        // with none chosen this only logs.
        ServerInfo info = UnitySingleton<GameApp>.Instance.ChoseServerInfo;
        if (info == null)
        {
            Helper.LogError("NetManager: no server chosen");
            return;
        }
        // GameNet.Connect closes any earlier connection first, so calling this again reconnects.
        GetGameNet().Connect(info.host, info.port);
    }

    public void SendGetAward(int actionId)
    {
        ReqGetAwardMessage msg = new ReqGetAwardMessage() { actionId = actionId };
        // These methods never set msgID; the id passed is each message's own initial value.
        GetGameNet().Send(ProtobufSerializer.Instance.ProtobufSerToBytes(msg, msg.msgID));
    }

    /// <summary>
    /// The overload above leaves level at the message's default; this one sets it.
    /// </summary>
    public void SendGetAward(int actionId, int level)
    {
        ReqGetAwardMessage msg = new ReqGetAwardMessage() { actionId = actionId, level = level };
        GetGameNet().Send(ProtobufSerializer.Instance.ProtobufSerToBytes(msg, msg.msgID));
    }

    public void SendReqVIPInfoMessage(bool open)
    {
        ReqVIPInfoMessage msg = new ReqVIPInfoMessage() { open = open };
        GetGameNet().Send(ProtobufSerializer.Instance.ProtobufSerToBytes(msg, msg.msgID));
    }

    public void SendReqGetWelfareMessage(int type, int dayId)
    {
        ReqGetWelfareMessage msg = new ReqGetWelfareMessage() { type = type, dayId = dayId };
        GetGameNet().Send(ProtobufSerializer.Instance.ProtobufSerToBytes(msg, msg.msgID));
    }

    public void SendReqAchAwardMessage(int achType, int achId)
    {
        ReqAchAwardMessage msg = new ReqAchAwardMessage() { achType = achType, achId = achId };
        GetGameNet().Send(ProtobufSerializer.Instance.ProtobufSerToBytes(msg, msg.msgID));
    }

    public void SendReqShowOrHideTitleMessage(int titleId)
    {
        ReqShowOrHideTitleMessage msg = new ReqShowOrHideTitleMessage() { titleId = titleId };
        GetGameNet().Send(ProtobufSerializer.Instance.ProtobufSerToBytes(msg, msg.msgID));
    }

    public void SendCheckSweep(int zoneModelId)
    {
        ReqCheckSweepMessage msg = new ReqCheckSweepMessage() { zoneModelId = zoneModelId };
        GetGameNet().Send(ProtobufSerializer.Instance.ProtobufSerToBytes(msg, msg.msgID));
    }

    public void SendReqCollectFashionMessage(int suitId)
    {
        ReqCollectFashionMessage msg = new ReqCollectFashionMessage() { suitId = suitId };
        GetGameNet().Send(ProtobufSerializer.Instance.ProtobufSerToBytes(msg, msg.msgID));
    }
}
