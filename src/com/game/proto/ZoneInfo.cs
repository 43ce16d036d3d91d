/*
 * Defines ZoneInfo, a nested protobuf-net contract with no msgID or sender fields, which
 * ResZoneInfoMessage embeds at its tag 4. Only zoneid at tag 1 is required. The other nine fields
 * are six optional ints, one long and two strings, each left off the wire when equal to its
 * default of 0 or empty. Tags run from 1 to 10 with none repeated. The properties are declared out
 * of tag order, which does not affect encoding. Every accessor stores and returns its value
 * unchanged.
 */
namespace com.game.proto
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    [ProtoContract(Name="ZoneInfo")]
    [Serializable]
    public class ZoneInfo : IExtensible
    {
        private int _zoneid;
        private int _throughtime;
        private int _starnum;
        private int _ranking;
        private int _fulltime;
        private long _fullid;
        private int _clearance;
        private int _currentlayer;
        private IExtension extensionObject;
        /// <summary>
        /// Both strings start as string.Empty to match their DefaultValue(""), so an unset string
        /// is not written. A reader missing tag 7 or 10 gets empty rather than null.
        /// </summary>
        private string _fullname = string.Empty;
        private string _reward = string.Empty;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Optional with default 0; like every int here it uses TwosComplement, so a negative value
        /// would take ten bytes.
        /// </summary>
        [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="throughtime", DataFormat=DataFormat.TwosComplement)]
        public int throughtime
        {
            get
            {
                return this._throughtime;
            }
            set
            {
                this._throughtime = value;
            }
        }

        [DefaultValue(0), ProtoMember(3, IsRequired=false, Name="starnum", DataFormat=DataFormat.TwosComplement)]
        public int starnum
        {
            get
            {
                return this._starnum;
            }
            set
            {
                this._starnum = value;
            }
        }

        [DefaultValue(0), ProtoMember(4, IsRequired=false, Name="ranking", DataFormat=DataFormat.TwosComplement)]
        public int ranking
        {
            get
            {
                return this._ranking;
            }
            set
            {
                this._ranking = value;
            }
        }

        [DefaultValue(0), ProtoMember(5, IsRequired=false, Name="fulltime", DataFormat=DataFormat.TwosComplement)]
        public int fulltime
        {
            get
            {
                return this._fulltime;
            }
            set
            {
                this._fulltime = value;
            }
        }

        /// <summary>
        /// A string with DataFormat.Default is written as length-prefixed UTF-8 bytes.
        /// </summary>
        [ProtoMember(7, IsRequired=false, Name="fullname", DataFormat=DataFormat.Default), DefaultValue("")]
        public string fullname
        {
            get
            {
                return this._fullname;
            }
            set
            {
                this._fullname = value;
            }
        }

        [DefaultValue(0), ProtoMember(8, IsRequired=false, Name="clearance", DataFormat=DataFormat.TwosComplement)]
        public int clearance
        {
            get
            {
                return this._clearance;
            }
            set
            {
                this._clearance = value;
            }
        }

        [ProtoMember(9, IsRequired=false, Name="currentlayer", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int currentlayer
        {
            get
            {
                return this._currentlayer;
            }
            set
            {
                this._currentlayer = value;
            }
        }

        /// <summary>
        /// Same rule as fullname: an empty reward is not sent and reads back as empty.
        /// </summary>
        [DefaultValue(""), ProtoMember(10, IsRequired=false, Name="reward", DataFormat=DataFormat.Default)]
        public string reward
        {
            get
            {
                return this._reward;
            }
            set
            {
                this._reward = value;
            }
        }

        /// <summary>
        /// Declared last but carries tag 6, between fulltime and fullname. The tag number, not the
        /// position in the class, fixes the wire layout.
        /// </summary>
        [DefaultValue(0L), ProtoMember(6, IsRequired=false, Name="fullid", DataFormat=DataFormat.TwosComplement)]
        public long fullid
        {
            get
            {
                return this._fullid;
            }
            set
            {
                this._fullid = value;
            }
        }

        /// <summary>
        /// zoneid is the only required member of ZoneInfo and is written even as 0. As an int it
        /// matches ReqZoneInfoMessage.zoneid.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="zoneid", DataFormat=DataFormat.TwosComplement)]
        public int zoneid
        {
            get
            {
                return this._zoneid;
            }
            set
            {
                this._zoneid = value;
            }
        }
    }
}
