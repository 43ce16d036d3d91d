/*
 * Checks the protobuf contract of client messages at two levels: the exact bytes protobuf-net
 * writes for ReqEnterZoneMessage and how the game's ProtobufSerializer reads them back, and that
 * each NetManager send helper delivers one decoded message with the expected id to the fixture's
 * server side. Both tests use the shared "game" collection fixture, so they run one at a time
 * against the same game instance.
 */
using System.IO;
using com.game.proto;
using com.game.Public.Message;
using ProtoBuf;
using Xunit;

[Collection("game")]
public class MessageTests
{
    /// <summary>
    /// xUnit creates this collection fixture once for every class in the "game" collection and runs
    /// those classes one at a time, so anything a test leaves behind is seen by later tests.
    /// </summary>
    private readonly GameFixture game;

    public MessageTests(GameFixture game)
    {
        this.game = game;
    }

    /// <summary>
    /// Serializes with protobuf-net into a fresh stream and returns the raw bytes, so tests can
    /// compare the exact encoding rather than only a round trip.
    /// </summary>
    private static byte[] Write<T>(T msg)
    {
        MemoryStream ms = new MemoryStream();
        Serializer.Serialize(ms, msg);
        return ms.ToArray();
    }

    [Fact]
    public void EnterZoneRoundTripsAsItsAttributesSay()
    {
        // zoneId 5 (tag 4) and enterType 2 (tag 6); msgID, sendFrom, sendTo and zoneModelid are at their
        // defaults and not written.
        byte[] body = Write(new ReqEnterZoneMessage() { zoneId = 5, enterType = 2 });
        Assert.Equal(new byte[] { 0x20, 0x05, 0x30, 0x02 }, body);
        // A required field is written even at 0.
        Assert.Equal(new byte[] { 0x30, 0x00 }, Write(new ReqEnterZoneMessage()));

        // msgID is never on the wire, so the value checked after the read comes from the type's
        // own default and not from the body.
        ReqEnterZoneMessage read = (ReqEnterZoneMessage)ProtobufSerializer.Instance.ProtobufDeserialize(typeof(ReqEnterZoneMessage), body);
        Assert.Equal(5L, read.zoneId);
        Assert.Equal(0, read.zoneModelid);
        Assert.Equal(2, read.enterType);
        Assert.Equal(Protos_Zone.ReqEnterZone, read.msgID);

        // enterType missing on read is an error.
        Assert.Throws<ProtoException>(() => ProtobufSerializer.Instance.ProtobufDeserialize(typeof(ReqEnterZoneMessage), new byte[] { 0x20, 0x05 }));

        // Unknown fields (tag 20 varint 7, tag 21 string "x") survive a read and a re-write.
        byte[] withUnknown = { 0x20, 0x05, 0x30, 0x02, 0xA0, 0x01, 0x07, 0xAA, 0x01, 0x01, (byte)'x' };
        ReqEnterZoneMessage kept = (ReqEnterZoneMessage)ProtobufSerializer.Instance.ProtobufDeserialize(typeof(ReqEnterZoneMessage), withUnknown);
        Assert.Equal(2, kept.enterType);
        // Re-writing must reproduce the input byte for byte, so unknown fields are kept in their
        // original order as well as their values.
        Assert.Equal(withUnknown, Write(kept));
        Assert.Equal(7, Extensible.GetValue<int>(kept, 20));
    }

    [Fact]
    public void EveryNetManagerSendReachesTheServerDecoded()
    {
        NetManager net = UnitySingleton<NetManager>.Instance;
        int id;

        // The one-argument overload sends level 0, as the first check shows.
        net.SendGetAward(301);
        ReqGetAwardMessage award = game.Receive<ReqGetAwardMessage>(out id);
        Assert.Equal((int)Protos_Login.ReqGetAward, id);
        Assert.Equal((301, 0), (award.actionId, award.level));
        net.SendGetAward(2201, 20);
        award = game.Receive<ReqGetAwardMessage>(out id);
        Assert.Equal((int)Protos_Login.ReqGetAward, id);
        Assert.Equal((2201, 20), (award.actionId, award.level));

        net.SendReqVIPInfoMessage(true);
        Assert.True(game.Receive<ReqVIPInfoMessage>(out id).open);
        Assert.Equal((int)Protos_Login.ReqVIPInfo, id);

        net.SendReqGetWelfareMessage(2, 7);
        ReqGetWelfareMessage welfare = game.Receive<ReqGetWelfareMessage>(out id);
        Assert.Equal((int)Protos_Login.ReqGetWelfare, id);
        Assert.Equal((2, 7), (welfare.type, welfare.dayId));

        net.SendReqAchAwardMessage(3, 1002);
        ReqAchAwardMessage ach = game.Receive<ReqAchAwardMessage>(out id);
        Assert.Equal((int)Protos_Task.ReqAchAward, id);
        Assert.Equal((3, 1002), (ach.achType, ach.achId));

        net.SendReqShowOrHideTitleMessage(5);
        Assert.Equal(5, game.Receive<ReqShowOrHideTitleMessage>(out id).titleId);
        Assert.Equal((int)Protos_Login.ReqShowOrHideTitle, id);

        net.SendCheckSweep(10201);
        Assert.Equal(10201, game.Receive<ReqCheckSweepMessage>(out id).zoneModelId);
        Assert.Equal((int)Protos_Zone.ReqCheckSweep, id);

        net.SendReqCollectFashionMessage(2);
        Assert.Equal(2, game.Receive<ReqCollectFashionMessage>(out id).suitId);
        Assert.Equal((int)Protos_Login.ReqCollectFashion, id);

        // Each Receive takes exactly one message; this confirms that no send helper queued an
        // extra one.
        Assert.True(game.NothingSent());
    }
}
