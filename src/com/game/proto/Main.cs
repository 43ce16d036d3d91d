/*
 * Declares protobuf-net message contracts for a login protocol: seven messages that each carry a
 * Protos_Login msgID plus sendFrom and sendTo fields, and two records, PlayerBase and Equipment,
 * that have neither. The classes hold no logic. protobuf-net reads the ProtoMember attributes to
 * map each property to a numbered field, so the numbers, not property names or declaration order,
 * define the wire format. Optional members are skipped when they equal their DefaultValue, and on
 * read the field initializer puts that value back, so each initializer must keep matching its
 * attribute. Every class implements IExtensible so that unknown fields survive a read followed by
 * a re-write.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;

namespace com.game.proto {
/// <summary>
/// Carries a nested ServerInfo record plus an HTTP port, several database connection strings,
/// credentials and an opening time, all as plain strings. serverInfo at field 4 is the only
/// required member; the rest are optional and omitted at their defaults.
/// </summary>
[Serializable, ProtoContract(Name = @"GLUpdateServerInfoMessage")]
public class GLUpdateServerInfoMessage : IExtensible {
  /// <summary>
  /// msgID starts as GLUpdateServerInfo and the DefaultValue names the same member, so an unchanged
  /// id is left off the wire and the reader's initializer restores it. For example, a fresh
  /// instance serializes with no field 1 and still reads back as GLUpdateServerInfo. Changing only
  /// one of the two would make the value read differ from the value sent.
  /// </summary>
  private Protos_Login _msgID = Protos_Login.GLUpdateServerInfo;

  /// <summary>
  /// TwosComplement on an enum writes its underlying integer as a varint.
  /// </summary>
  [global::System.ComponentModel.DefaultValue(Protos_Login.GLUpdateServerInfo), ProtoMember(1, IsRequired = false, Name = @"msgID", DataFormat = DataFormat.TwosComplement)]
  public Protos_Login msgID {
    get { return _msgID; }
    set { _msgID = value; }
  }
  /// <summary>
  /// TwosComplement writes a plain varint: 300 takes two bytes, while any negative value such as -1
  /// is sign-extended to ten bytes. The default 0 is not written at all.
  /// </summary>
  private long _sendFrom;
  [global::System.ComponentModel.DefaultValue(default(long)), ProtoMember(2, IsRequired = false, Name = @"sendFrom", DataFormat = DataFormat.TwosComplement)]
  public long sendFrom {
    get { return _sendFrom; }
    set { _sendFrom = value; }
  }
  private long _sendTo;
  [global::System.ComponentModel.DefaultValue(default(long)), ProtoMember(3, IsRequired = false, Name = @"sendTo", DataFormat = DataFormat.TwosComplement)]
  public long sendTo {
    get { return _sendTo; }
    set { _sendTo = value; }
  }
  /// <summary>
  /// Required nested message, written as a length-prefixed sub-message under field 4. It has no
  /// initializer, so it stays null until assigned.
  /// </summary>
  private ServerInfo _serverInfo;
  [ProtoMember(4, IsRequired = true, Name = @"serverInfo", DataFormat = DataFormat.Default)]
  public ServerInfo serverInfo {
    get { return _serverInfo; }
    set { _serverInfo = value; }
  }
  /// <summary>
  /// An int default of 0 is never sent, so a receiver cannot tell an explicit port 0 from a missing
  /// one.
  /// </summary>
  private int _httpPort;
  [global::System.ComponentModel.DefaultValue(default(int)), ProtoMember(5, IsRequired = false, Name = @"httpPort", DataFormat = DataFormat.TwosComplement)]
  public int httpPort {
    get { return _httpPort; }
    set { _httpPort = value; }
  }
  /// <summary>
  /// String members here default to the empty string rather than null. A reader of a message that
  /// omits them gets empty strings, and an explicit empty string is likewise skipped on write.
  /// Values that are written go out as length-prefixed UTF-8.
  /// </summary>
  private string _dbGamesrUrl = "";
  [global::System.ComponentModel.DefaultValue(""), ProtoMember(6, IsRequired = false, Name = @"dbGamesrUrl", DataFormat = DataFormat.Default)]
  public string dbGamesrUrl {
    get { return _dbGamesrUrl; }
    set { _dbGamesrUrl = value; }
  }
  private string _dbGameDataUrl = "";
  [global::System.ComponentModel.DefaultValue(""), ProtoMember(7, IsRequired = false, Name = @"dbGameDataUrl", DataFormat = DataFormat.Default)]
  public string dbGameDataUrl {
    get { return _dbGameDataUrl; }
    set { _dbGameDataUrl = value; }
  }
  private string _dbGameLogUrl = "";
  [global::System.ComponentModel.DefaultValue(""), ProtoMember(8, IsRequired = false, Name = @"dbGameLogUrl", DataFormat = DataFormat.Default)]
  public string dbGameLogUrl {
    get { return _dbGameLogUrl; }
    set { _dbGameLogUrl = value; }
  }
  private string _dbUser = "";
  [global::System.ComponentModel.DefaultValue(""), ProtoMember(9, IsRequired = false, Name = @"dbUser", DataFormat = DataFormat.Default)]
  public string dbUser {
    get { return _dbUser; }
    set { _dbUser = value; }
  }
  private string _dbPassword = "";
  [global::System.ComponentModel.DefaultValue(""), ProtoMember(10, IsRequired = false, Name = @"dbPassword", DataFormat = DataFormat.Default)]
  public string dbPassword {
    get { return _dbPassword; }
    set { _dbPassword = value; }
  }
  private string _openTime = "";
  [global::System.ComponentModel.DefaultValue(""), ProtoMember(11, IsRequired = false, Name = @"openTime", DataFormat = DataFormat.Default)]
  public string openTime {
    get { return _openTime; }
    set { _openTime = value; }
  }
  /// <summary>
  /// Holds fields this contract does not know. protobuf-net stores unrecognized fields here on read
  /// and writes them back on serialize. GetExtensionObject creates the store only when
  /// createIfMissing is true; otherwise it returns the current value, which may be null.
  /// </summary>
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Identifies a user by a required userid and username. Its fields match LGConnCloseMessage number
/// for number. With msgID left at its default, neither class writes field 1, so the two produce
/// identical bytes and only the type chosen by the reader decides msgID.
/// </summary>
[Serializable, ProtoContract(Name = @"GLConnCloseMessage")]
public class GLConnCloseMessage : IExtensible {
  private Protos_Login _msgID = Protos_Login.GLConnClose;

  [global::System.ComponentModel.DefaultValue(Protos_Login.GLConnClose), ProtoMember(1, IsRequired = false, Name = @"msgID", DataFormat = DataFormat.TwosComplement)]
  public Protos_Login msgID {
    get { return _msgID; }
    set { _msgID = value; }
  }
  private long _sendFrom;
  [global::System.ComponentModel.DefaultValue(default(long)), ProtoMember(2, IsRequired = false, Name = @"sendFrom", DataFormat = DataFormat.TwosComplement)]
  public long sendFrom {
    get { return _sendFrom; }
    set { _sendFrom = value; }
  }
  private long _sendTo;
  [global::System.ComponentModel.DefaultValue(default(long)), ProtoMember(3, IsRequired = false, Name = @"sendTo", DataFormat = DataFormat.TwosComplement)]
  public long sendTo {
    get { return _sendTo; }
    set { _sendTo = value; }
  }
  /// <summary>
  /// IsRequired makes protobuf-net write this even when it is 0, unlike the optional long fields
  /// above it.
  /// </summary>
  private long _userid;
  [ProtoMember(4, IsRequired = true, Name = @"userid", DataFormat = DataFormat.TwosComplement)]
  public long userid {
    get { return _userid; }
    set { _userid = value; }
  }
  /// <summary>
  /// No initializer, so it is null until assigned.
  /// </summary>
  private string _username;
  [ProtoMember(5, IsRequired = true, Name = @"username", DataFormat = DataFormat.Default)]
  public string username {
    get { return _username; }
    set { _username = value; }
  }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Same layout as GLConnCloseMessage; only the default msgID differs.
/// </summary>
[Serializable, ProtoContract(Name = @"LGConnCloseMessage")]
public class LGConnCloseMessage : IExtensible {
  /// <summary>
  /// Defaults to LGConnClose, matching the DefaultValue below, so it is omitted on the wire while
  /// unchanged.
  /// </summary>
  private Protos_Login _msgID = Protos_Login.LGConnClose;

  [global::System.ComponentModel.DefaultValue(Protos_Login.LGConnClose), ProtoMember(1, IsRequired = false, Name = @"msgID", DataFormat = DataFormat.TwosComplement)]
  public Protos_Login msgID {
    get { return _msgID; }
    set { _msgID = value; }
  }
  private long _sendFrom;
  [global::System.ComponentModel.DefaultValue(default(long)), ProtoMember(2, IsRequired = false, Name = @"sendFrom", DataFormat = DataFormat.TwosComplement)]
  public long sendFrom {
    get { return _sendFrom; }
    set { _sendFrom = value; }
  }
  private long _sendTo;
  [global::System.ComponentModel.DefaultValue(default(long)), ProtoMember(3, IsRequired = false, Name = @"sendTo", DataFormat = DataFormat.TwosComplement)]
  public long sendTo {
    get { return _sendTo; }
    set { _sendTo = value; }
  }
  private long _userid;
  [ProtoMember(4, IsRequired = true, Name = @"userid", DataFormat = DataFormat.TwosComplement)]
  public long userid {
    get { return _userid; }
    set { _userid = value; }
  }
  private string _username;
  [ProtoMember(5, IsRequired = true, Name = @"username", DataFormat = DataFormat.Default)]
  public string username {
    get { return _username; }
    set { _username = value; }
  }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Pairs a required username with a required free-form info string; both start null.
/// </summary>
[Serializable, ProtoContract(Name = @"GLResSelectMessage")]
public class GLResSelectMessage : IExtensible {
  private Protos_Login _msgID = Protos_Login.GLResSelect;

  [global::System.ComponentModel.DefaultValue(Protos_Login.GLResSelect), ProtoMember(1, IsRequired = false, Name = @"msgID", DataFormat = DataFormat.TwosComplement)]
  public Protos_Login msgID {
    get { return _msgID; }
    set { _msgID = value; }
  }
  private long _sendFrom;
  [global::System.ComponentModel.DefaultValue(default(long)), ProtoMember(2, IsRequired = false, Name = @"sendFrom", DataFormat = DataFormat.TwosComplement)]
  public long sendFrom {
    get { return _sendFrom; }
    set { _sendFrom = value; }
  }
  private long _sendTo;
  [global::System.ComponentModel.DefaultValue(default(long)), ProtoMember(3, IsRequired = false, Name = @"sendTo", DataFormat = DataFormat.TwosComplement)]
  public long sendTo {
    get { return _sendTo; }
    set { _sendTo = value; }
  }
  private string _username;
  [ProtoMember(4, IsRequired = true, Name = @"username", DataFormat = DataFormat.Default)]
  public string username {
    get { return _username; }
    set { _username = value; }
  }
  private string _info;
  [ProtoMember(5, IsRequired = true, Name = @"info", DataFormat = DataFormat.Default)]
  public string info {
    get { return _info; }
    set { _info = value; }
  }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Response in which code is required and written even when 0, while token, userID and username are
/// optional and omitted at their defaults. serverlist holds zero or more ServerInfo entries.
/// </summary>
[Serializable, ProtoContract(Name = @"ResServerInfosMessage")]
public class ResServerInfosMessage : IExtensible {
  private Protos_Login _msgID = Protos_Login.ResServerInfos;

  [global::System.ComponentModel.DefaultValue(Protos_Login.ResServerInfos), ProtoMember(1, IsRequired = false, Name = @"msgID", DataFormat = DataFormat.TwosComplement)]
  public Protos_Login msgID {
    get { return _msgID; }
    set { _msgID = value; }
  }
  private long _sendFrom;
  [global::System.ComponentModel.DefaultValue(default(long)), ProtoMember(2, IsRequired = false, Name = @"sendFrom", DataFormat = DataFormat.TwosComplement)]
  public long sendFrom {
    get { return _sendFrom; }
    set { _sendFrom = value; }
  }
  private long _sendTo;
  [global::System.ComponentModel.DefaultValue(default(long)), ProtoMember(3, IsRequired = false, Name = @"sendTo", DataFormat = DataFormat.TwosComplement)]
  public long sendTo {
    get { return _sendTo; }
    set { _sendTo = value; }
  }
  /// <summary>
  /// The only required scalar in this message; a receiver always finds field 4 present.
  /// </summary>
  private int _code;
  [ProtoMember(4, IsRequired = true, Name = @"code", DataFormat = DataFormat.TwosComplement)]
  public int code {
    get { return _code; }
    set { _code = value; }
  }
  /// <summary>
  /// Defaults to the empty string, so a response without a token reads back as "" rather than null.
  /// </summary>
  private string _token = "";
  [global::System.ComponentModel.DefaultValue(""), ProtoMember(5, IsRequired = false, Name = @"token", DataFormat = DataFormat.Default)]
  public string token {
    get { return _token; }
    set { _token = value; }
  }
  private long _userID;
  [global::System.ComponentModel.DefaultValue(default(long)), ProtoMember(6, IsRequired = false, Name = @"userID", DataFormat = DataFormat.TwosComplement)]
  public long userID {
    get { return _userID; }
    set { _userID = value; }
  }
  private string _username = "";
  [global::System.ComponentModel.DefaultValue(""), ProtoMember(7, IsRequired = false, Name = @"username", DataFormat = DataFormat.Default)]
  public string username {
    get { return _username; }
    set { _username = value; }
  }
  /// <summary>
  /// The reference is readonly and has no setter. protobuf-net fills the existing list by adding
  /// each field-8 element it reads, so callers add entries rather than replacing the list. Each
  /// element is written as its own length-prefixed field 8 record in list order, and an empty list
  /// writes nothing. Merging into an instance that already holds entries appends to them.
  /// </summary>
  private readonly List<ServerInfo> _serverlist = new List<ServerInfo>();
  [ProtoMember(8, Name = @"serverlist", DataFormat = DataFormat.Default)]
  public List<ServerInfo> serverlist {
    get { return _serverlist; }
  }

  /// <summary>
  /// Unknown-field store, as in the classes above.
  /// </summary>
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Requires a token, a userID and a playerName. userID is written even when it is 0, and both
/// strings start null until set.
/// </summary>
[Serializable, ProtoContract(Name = @"LGLoadPlayerMessage")]
public class LGLoadPlayerMessage : IExtensible {
	private Protos_Login _msgID = Protos_Login.LGLoadPlayer;

	[global::System.ComponentModel.DefaultValue(Protos_Login.LGLoadPlayer), ProtoMember(1, IsRequired = false, Name = @"msgID", DataFormat = DataFormat.TwosComplement)]
  public Protos_Login msgID {
    get { return _msgID; }
    set { _msgID = value; }
  }
  private long _sendFrom;
  [global::System.ComponentModel.DefaultValue(default(long)), ProtoMember(2, IsRequired = false, Name = @"sendFrom", DataFormat = DataFormat.TwosComplement)]
  public long sendFrom {
    get { return _sendFrom; }
    set { _sendFrom = value; }
  }
  private long _sendTo;
  [global::System.ComponentModel.DefaultValue(default(long)), ProtoMember(3, IsRequired = false, Name = @"sendTo", DataFormat = DataFormat.TwosComplement)]
  public long sendTo {
    get { return _sendTo; }
    set { _sendTo = value; }
  }
  private string _token;
  [ProtoMember(4, IsRequired = true, Name = @"token", DataFormat = DataFormat.Default)]
  public string token {
    get { return _token; }
    set { _token = value; }
  }
  /// <summary>
  /// Required long, so a zero id is still sent as field 5.
  /// </summary>
  private long _userID;
  [ProtoMember(5, IsRequired = true, Name = @"userID", DataFormat = DataFormat.TwosComplement)]
  public long userID {
    get { return _userID; }
    set { _userID = value; }
  }
  private string _playerName;
  [ProtoMember(6, IsRequired = true, Name = @"playerName", DataFormat = DataFormat.Default)]
  public string playerName {
    get { return _playerName; }
    set { _playerName = value; }
  }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Uses the same required token and userID at fields 4 and 5 as LGLoadPlayerMessage, with username
/// instead of playerName at field 6. Field names are not on the wire, so with msgID left unset the
/// two messages encode identically.
/// </summary>
[Serializable, ProtoContract(Name = @"ReqTokenLoginMessage")]
public class ReqTokenLoginMessage : IExtensible {
  private Protos_Login _msgID = Protos_Login.ReqTokenLogin;

  [global::System.ComponentModel.DefaultValue(Protos_Login.ReqTokenLogin), ProtoMember(1, IsRequired = false, Name = @"msgID", DataFormat = DataFormat.TwosComplement)]
  public Protos_Login msgID {
    get { return _msgID; }
    set { _msgID = value; }
  }
  private long _sendFrom;
  [global::System.ComponentModel.DefaultValue(default(long)), ProtoMember(2, IsRequired = false, Name = @"sendFrom", DataFormat = DataFormat.TwosComplement)]
  public long sendFrom {
    get { return _sendFrom; }
    set { _sendFrom = value; }
  }
  private long _sendTo;
  [global::System.ComponentModel.DefaultValue(default(long)), ProtoMember(3, IsRequired = false, Name = @"sendTo", DataFormat = DataFormat.TwosComplement)]
  public long sendTo {
    get { return _sendTo; }
    set { _sendTo = value; }
  }
  private string _token;
  [ProtoMember(4, IsRequired = true, Name = @"token", DataFormat = DataFormat.Default)]
  public string token {
    get { return _token; }
    set { _token = value; }
  }
  private long _userID;
  [ProtoMember(5, IsRequired = true, Name = @"userID", DataFormat = DataFormat.TwosComplement)]
  public long userID {
    get { return _userID; }
    set { _userID = value; }
  }
  private string _username;
  [ProtoMember(6, IsRequired = true, Name = @"username", DataFormat = DataFormat.Default)]
  public string username {
    get { return _username; }
    set { _username = value; }
  }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Flat player record with no msgID or sendFrom/sendTo fields. Most members are required; the
/// optional ones default to the empty string or 0. Field numbers do not follow declaration order:
/// name2 is 12 but sits before power at 11, and equips is 27 between 19 and 20. protobuf-net writes
/// members by ascending field number, so reordering declarations does not change the bytes.
/// </summary>
[Serializable, ProtoContract(Name = @"PlayerBase")]
public class PlayerBase : IExtensible {
  private long _userid;
  [ProtoMember(1, IsRequired = true, Name = @"userid", DataFormat = DataFormat.TwosComplement)]
  public long userid {
    get { return _userid; }
    set { _userid = value; }
  }
  private string _username;
  [ProtoMember(2, IsRequired = true, Name = @"username", DataFormat = DataFormat.Default)]
  public string username {
    get { return _username; }
    set { _username = value; }
  }
  /// <summary>
  /// Required int written even at 0. Negative ids would take ten bytes under TwosComplement.
  /// </summary>
  private int _serverid;
  [ProtoMember(3, IsRequired = true, Name = @"serverid", DataFormat = DataFormat.TwosComplement)]
  public int serverid {
    get { return _serverid; }
    set { _serverid = value; }
  }
  private string _servername;
  [ProtoMember(4, IsRequired = true, Name = @"servername", DataFormat = DataFormat.Default)]
  public string servername {
    get { return _servername; }
    set { _servername = value; }
  }
  private string _serverweb;
  [ProtoMember(5, IsRequired = true, Name = @"serverweb", DataFormat = DataFormat.Default)]
  public string serverweb {
    get { return _serverweb; }
    set { _serverweb = value; }
  }
  private string _agentPlusdata = "";
  [global::System.ComponentModel.DefaultValue(""), ProtoMember(6, IsRequired = false, Name = @"agentPlusdata", DataFormat = DataFormat.Default)]
  public string agentPlusdata {
    get { return _agentPlusdata; }
    set { _agentPlusdata = value; }
  }
  private string _agentColdatas = "";
  [global::System.ComponentModel.DefaultValue(""), ProtoMember(7, IsRequired = false, Name = @"agentColdatas", DataFormat = DataFormat.Default)]
  public string agentColdatas {
    get { return _agentColdatas; }
    set { _agentColdatas = value; }
  }
  private int _state;
  [ProtoMember(8, IsRequired = true, Name = @"state", DataFormat = DataFormat.TwosComplement)]
  public int state {
    get { return _state; }
    set { _state = value; }
  }
  private long _id;
  [ProtoMember(9, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
  public long id {
    get { return _id; }
    set { _id = value; }
  }
  private string _name;
  [ProtoMember(10, IsRequired = true, Name = @"name", DataFormat = DataFormat.Default)]
  public string name {
    get { return _name; }
    set { _name = value; }
  }
  /// <summary>
  /// Declared ahead of field 11. Numbers 1 through 27 are all used in this class, so a new member
  /// needs 28 or higher, and an existing number must not be reused for a different meaning.
  /// </summary>
  private string _name2 = "";
  [global::System.ComponentModel.DefaultValue(""), ProtoMember(12, IsRequired = false, Name = @"name2", DataFormat = DataFormat.Default)]
  public string name2 {
    get { return _name2; }
    set { _name2 = value; }
  }
  /// <summary>
  /// Field 11, required; declaring it after name2 has no effect on encoding.
  /// </summary>
  private int _power;
  [ProtoMember(11, IsRequired = true, Name = @"power", DataFormat = DataFormat.TwosComplement)]
  public int power {
    get { return _power; }
    set { _power = value; }
  }
  private int _icon;
  [ProtoMember(13, IsRequired = true, Name = @"icon", DataFormat = DataFormat.TwosComplement)]
  public int icon {
    get { return _icon; }
    set { _icon = value; }
  }
  private int _job;
  [ProtoMember(14, IsRequired = true, Name = @"job", DataFormat = DataFormat.TwosComplement)]
  public int job {
    get { return _job; }
    set { _job = value; }
  }
  private int _sex;
  [ProtoMember(15, IsRequired = true, Name = @"sex", DataFormat = DataFormat.TwosComplement)]
  public int sex {
    get { return _sex; }
    set { _sex = value; }
  }
  /// <summary>
  /// The typeof(int), "0" form gives the same default as default(int) used elsewhere; in both cases
  /// a value of 0 is omitted.
  /// </summary>
  private int _country = (int)0;
  [global::System.ComponentModel.DefaultValue(typeof(int), "0"), ProtoMember(16, IsRequired = false, Name = @"country", DataFormat = DataFormat.TwosComplement)]
  public int country {
    get { return _country; }
    set { _country = value; }
  }
  private int _level;
  [ProtoMember(17, IsRequired = true, Name = @"level", DataFormat = DataFormat.TwosComplement)]
  public int level {
    get { return _level; }
    set { _level = value; }
  }
  private long _mapId;
  [ProtoMember(18, IsRequired = true, Name = @"mapId", DataFormat = DataFormat.TwosComplement)]
  public long mapId {
    get { return _mapId; }
    set { _mapId = value; }
  }
  private int _mapModelId;
  [ProtoMember(19, IsRequired = true, Name = @"mapModelId", DataFormat = DataFormat.TwosComplement)]
  public int mapModelId {
    get { return _mapModelId; }
    set { _mapModelId = value; }
  }
  /// <summary>
  /// Repeated Equipment at field 27. On read each element is added to this same list, and on write
  /// each becomes its own length-prefixed record.
  /// </summary>
  private readonly List<Equipment> _equips = new List<Equipment>();
  [ProtoMember(27, Name = @"equips", DataFormat = DataFormat.Default)]
  public List<Equipment> equips {
    get { return _equips; }
  }

  /// <summary>
  /// Optional long. A reader sees 0 both when the field was absent and when 0 was stored.
  /// </summary>
  private long _deleteAt;
  [global::System.ComponentModel.DefaultValue(default(long)), ProtoMember(20, IsRequired = false, Name = @"deleteAt", DataFormat = DataFormat.TwosComplement)]
  public long deleteAt {
    get { return _deleteAt; }
    set { _deleteAt = value; }
  }
  private int _modelId;
  [ProtoMember(21, IsRequired = true, Name = @"modelId", DataFormat = DataFormat.TwosComplement)]
  public int modelId {
    get { return _modelId; }
    set { _modelId = value; }
  }
  private int _characterModelId;
  [ProtoMember(22, IsRequired = true, Name = @"characterModelId", DataFormat = DataFormat.TwosComplement)]
  public int characterModelId {
    get { return _characterModelId; }
    set { _characterModelId = value; }
  }
  /// <summary>
  /// gmState, vip, webvip and innervip are optional ints that default to 0 and are omitted at 0,
  /// whichever DefaultValue form they use.
  /// </summary>
  private int _gmState = (int)0;
  [global::System.ComponentModel.DefaultValue(typeof(int), "0"), ProtoMember(23, IsRequired = false, Name = @"gmState", DataFormat = DataFormat.TwosComplement)]
  public int gmState {
    get { return _gmState; }
    set { _gmState = value; }
  }
  private int _vip = (int)0;
  [global::System.ComponentModel.DefaultValue(typeof(int), "0"), ProtoMember(24, IsRequired = false, Name = @"vip", DataFormat = DataFormat.TwosComplement)]
  public int vip {
    get { return _vip; }
    set { _vip = value; }
  }
  private int _webvip;
  [global::System.ComponentModel.DefaultValue(default(int)), ProtoMember(25, IsRequired = false, Name = @"webvip", DataFormat = DataFormat.TwosComplement)]
  public int webvip {
    get { return _webvip; }
    set { _webvip = value; }
  }
  private int _innervip;
  [global::System.ComponentModel.DefaultValue(default(int)), ProtoMember(26, IsRequired = false, Name = @"innervip", DataFormat = DataFormat.TwosComplement)]
  public int innervip {
    get { return _innervip; }
    set { _innervip = value; }
  }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// One equipped item. The slot and item id are required, so a zero in either is still sent; level,
/// refine level, the five inlay slots and IllusionModelId are optional and omitted at 0. A fully
/// default item therefore encodes only fields 1 and 2, each as a tag byte plus a one-byte varint 0,
/// four bytes in total.
/// </summary>
[Serializable, ProtoContract(Name = @"Equipment")]
public class Equipment : IExtensible {
  /// <summary>
  /// Required field 1; the property name is used as it stands on the wire contract.
  /// </summary>
  private int _EuipPOS;
  [ProtoMember(1, IsRequired = true, Name = @"EuipPOS", DataFormat = DataFormat.TwosComplement)]
  public int EuipPOS {
    get { return _EuipPOS; }
    set { _EuipPOS = value; }
  }
  private int _CharEuipID;
  [ProtoMember(2, IsRequired = true, Name = @"CharEuipID", DataFormat = DataFormat.TwosComplement)]
  public int CharEuipID {
    get { return _CharEuipID; }
    set { _CharEuipID = value; }
  }
  /// <summary>
  /// The explicit 0 initializer matches the typeof(int), "0" default. The remaining ints use
  /// default(int), which is also 0, so all of them skip 0 on write.
  /// </summary>
  private int _CharQuipLevel = (int)0;
  [global::System.ComponentModel.DefaultValue(typeof(int), "0"), ProtoMember(3, IsRequired = false, Name = @"CharQuipLevel", DataFormat = DataFormat.TwosComplement)]
  public int CharQuipLevel {
    get { return _CharQuipLevel; }
    set { _CharQuipLevel = value; }
  }
  private int _RefineLevel;
  [global::System.ComponentModel.DefaultValue(default(int)), ProtoMember(4, IsRequired = false, Name = @"RefineLevel", DataFormat = DataFormat.TwosComplement)]
  public int RefineLevel {
    get { return _RefineLevel; }
    set { _RefineLevel = value; }
  }
  /// <summary>
  /// The five inlay members are independent fields 5 to 9. An empty slot stored as 0 costs no
  /// bytes.
  /// </summary>
  private int _InlayHole1 = (int)0;
  [global::System.ComponentModel.DefaultValue(typeof(int), "0"), ProtoMember(5, IsRequired = false, Name = @"InlayHole1", DataFormat = DataFormat.TwosComplement)]
  public int InlayHole1 {
    get { return _InlayHole1; }
    set { _InlayHole1 = value; }
  }
  private int _InlayHole2;
  [global::System.ComponentModel.DefaultValue(default(int)), ProtoMember(6, IsRequired = false, Name = @"InlayHole2", DataFormat = DataFormat.TwosComplement)]
  public int InlayHole2 {
    get { return _InlayHole2; }
    set { _InlayHole2 = value; }
  }
  private int _InlayHole3;
  [global::System.ComponentModel.DefaultValue(default(int)), ProtoMember(7, IsRequired = false, Name = @"InlayHole3", DataFormat = DataFormat.TwosComplement)]
  public int InlayHole3 {
    get { return _InlayHole3; }
    set { _InlayHole3 = value; }
  }
  private int _InlayHole4;
  [global::System.ComponentModel.DefaultValue(default(int)), ProtoMember(8, IsRequired = false, Name = @"InlayHole4", DataFormat = DataFormat.TwosComplement)]
  public int InlayHole4 {
    get { return _InlayHole4; }
    set { _InlayHole4 = value; }
  }
  private int _InlayHole5;
  [global::System.ComponentModel.DefaultValue(default(int)), ProtoMember(9, IsRequired = false, Name = @"InlayHole5", DataFormat = DataFormat.TwosComplement)]
  public int InlayHole5 {
    get { return _InlayHole5; }
    set { _InlayHole5 = value; }
  }
  /// <summary>
  /// The only long in this record, at field 10. A negative value takes ten bytes like the other
  /// TwosComplement fields.
  /// </summary>
  private long _IllusionModelId;
  [global::System.ComponentModel.DefaultValue(default(long)), ProtoMember(10, IsRequired = false, Name = @"IllusionModelId", DataFormat = DataFormat.TwosComplement)]
  public long IllusionModelId {
    get { return _IllusionModelId; }
    set { _IllusionModelId = value; }
  }
  /// <summary>
  /// Unknown-field store, so an Equipment read with newer fields writes them back unchanged.
  /// </summary>
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
