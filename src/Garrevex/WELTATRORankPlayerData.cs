/*
 * Describes a player in a ranking under message id 2204: a required 64-bit Guid and four optional
 * members, Level, Sex, HeadPeiShiId and GuildName. Each member's setter raises a private flag that
 * its Specified property reports. protobuf-net decodes through these setters, so only members
 * present on the wire are marked.
 */
using System;
using Garrevex;
namespace Garrevex
{
  [global::Message((ushort)2204)]
  [global::ProtoBuf.ProtoContract()]
  public class WELTATRORankPlayerData
  {
    private bool GuidHasVal = false;
    public long _Guid;
    /// <summary>
    /// Only Guid is required here; tags 2 to 5 are optional, so a peer may leave them out and their
    /// flags then stay false.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public long Guid
    {
      get
      {
        return this._Guid;
      }
      set
      {
        this._Guid = value;
        this.GuidHasVal = true;
      }
    }
    public bool GuidSpecified
    {
      get
      {
        var val = this.Guid;
        return this.GuidHasVal;
      }
    }

    private bool LevelHasVal = false;
    public int _Level;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
    public int Level
    {
      get
      {
        return this._Level;
      }
      set
      {
        this._Level = value;
        this.LevelHasVal = true;
      }
    }
    /// <summary>
    /// Example: a decoded message without tag 2 leaves Level at 0 and this false.
    /// </summary>
    public bool LevelSpecified
    {
      get
      {
        var val = this.Level;
        return this.LevelHasVal;
      }
    }

    private bool SexHasVal = false;
    public int _Sex;
    /// <summary>
    /// Stored as an int with no range check.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
    public int Sex
    {
      get
      {
        return this._Sex;
      }
      set
      {
        this._Sex = value;
        this.SexHasVal = true;
      }
    }
    public bool SexSpecified
    {
      get
      {
        var val = this.Sex;
        return this.SexHasVal;
      }
    }

    private bool HeadPeiShiIdHasVal = false;
    /// <summary>
    /// An int id kept as given; nothing here validates it.
    /// </summary>
    public int _HeadPeiShiId;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
    public int HeadPeiShiId
    {
      get
      {
        return this._HeadPeiShiId;
      }
      set
      {
        this._HeadPeiShiId = value;
        this.HeadPeiShiIdHasVal = true;
      }
    }
    public bool HeadPeiShiIdSpecified
    {
      get
      {
        var val = this.HeadPeiShiId;
        return this.HeadPeiShiIdHasVal;
      }
    }

    private bool GuildNameHasVal = false;
    /// <summary>
    /// GuildName = null raises GuildNameHasVal, but GuildNameSpecified still reports false.
    /// </summary>
    public string _GuildName;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
    public string GuildName
    {
      get
      {
        return this._GuildName;
      }
      set
      {
        this._GuildName = value;
        this.GuildNameHasVal = true;
      }
    }
    public bool GuildNameSpecified
    {
      get
      {
        return this.GuildName != null && GuildNameHasVal;
      }
    }

  }
}
