/*
 * Carries one arena ranking entry as a protobuf-net contract with message id 2197: identity,
 * combat power, appearance ids and realm levels, plus a list of AvatarColorInfo. Each scalar sits
 * in a public backing field with a private flag that only its property setter raises. The matching
 * Specified property reports that flag, so it tells whether a value was assigned, not whether it
 * differs from zero. protobuf-net decodes through the properties, which raises the flags for every
 * field present on the wire. Members 1 to 8 are marked required, and 9 and 11 to 15 optional.
 */
using System;
namespace Garrevex
{
  [global::Message((ushort)2197)]
  [global::ProtoBuf.ProtoContract()]
  public class WELTATROArenaRankUnit
  {
    /// <summary>
    /// Tag 10 is declared first but sits between WingId (9) and ClothModelID (11) on the wire; tag
    /// numbers, not declaration order, bind fields to the peer, so none may be renumbered.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10)]
    public global::System.Collections.Generic.List<AvatarColorInfo> AvatarColorInfo = new global::System.Collections.Generic.List<AvatarColorInfo>();

  /// <summary>
  /// Starts false and turns true on any assignment through Rank, even Rank = 0; nothing here clears
  /// it again.
  /// </summary>
  private bool RankHasVal = false;
    /// <summary>
    /// Writing _Rank directly bypasses the flag: the value changes but RankSpecified stays false.
    /// </summary>
    public int _Rank;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int Rank
    {
      get
      {
        return this._Rank;
      }
      set
      {
        this._Rank = value;
        this.RankHasVal = true;
      }
    }
    /// <summary>
    /// Reports the flag only; a fresh instance gives false here while Rank reads 0.
    /// </summary>
    public bool RankSpecified
    {
      get
      {
        var val = this.Rank;
        return this.RankHasVal;
      }
    }

    private bool GuidHasVal = false;
    public long _Guid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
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

    private bool CombatPowerHasVal = false;
    /// <summary>
    /// A long, like Guid, so values beyond int range are held without truncation.
    /// </summary>
    public long _CombatPower;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public long CombatPower
    {
      get
      {
        return this._CombatPower;
      }
      set
      {
        this._CombatPower = value;
        this.CombatPowerHasVal = true;
      }
    }
    public bool CombatPowerSpecified
    {
      get
      {
        var val = this.CombatPower;
        return this.CombatPowerHasVal;
      }
    }

    private bool NameHasVal = false;
    /// <summary>
    /// Null by default; NameSpecified is the only Specified property in this class that folds a
    /// null check into its result.
    /// </summary>
    public string _Name;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
    public string Name
    {
      get
      {
        return this._Name;
      }
      set
      {
        this._Name = value;
        this.NameHasVal = true;
      }
    }
    /// <summary>
    /// Needs both a set flag and a non-null value: after Name = null the flag is true but this
    /// returns false.
    /// </summary>
    public bool NameSpecified
    {
      get
      {
        return this.Name != null && NameHasVal;
      }
    }

    private bool RobotHasVal = false;
    /// <summary>
    /// _Robot defaults to false, so RobotSpecified is the only way to tell an assigned false from
    /// no value.
    /// </summary>
    public bool _Robot;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
    public bool Robot
    {
      get
      {
        return this._Robot;
      }
      set
      {
        this._Robot = value;
        this.RobotHasVal = true;
      }
    }
    public bool RobotSpecified
    {
      get
      {
        var val = this.Robot;
        return this.RobotHasVal;
      }
    }

    private bool FightingHasVal = false;
    public bool _Fighting;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
    public bool Fighting
    {
      get
      {
        return this._Fighting;
      }
      set
      {
        this._Fighting = value;
        this.FightingHasVal = true;
      }
    }
    public bool FightingSpecified
    {
      get
      {
        var val = this.Fighting;
        return this.FightingHasVal;
      }
    }

    private bool GenderHasVal = false;
    public int _Gender;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
    public int Gender
    {
      get
      {
        return this._Gender;
      }
      set
      {
        this._Gender = value;
        this.GenderHasVal = true;
      }
    }
    public bool GenderSpecified
    {
      get
      {
        var val = this.Gender;
        return this.GenderHasVal;
      }
    }

    private bool MenpaiHasVal = false;
    public int _Menpai;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
    public int Menpai
    {
      get
      {
        return this._Menpai;
      }
      set
      {
        this._Menpai = value;
        this.MenpaiHasVal = true;
      }
    }
    public bool MenpaiSpecified
    {
      get
      {
        var val = this.Menpai;
        return this.MenpaiHasVal;
      }
    }

    private bool WingIdHasVal = false;
    public int _WingId;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false)]
    public int WingId
    {
      get
      {
        return this._WingId;
      }
      set
      {
        this._WingId = value;
        this.WingIdHasVal = true;
      }
    }
    /// <summary>
    /// Example: on a new unit WingId reads 0 and this is false; after WingId = 0 the value is still
    /// 0 but this turns true.
    /// </summary>
    public bool WingIdSpecified
    {
      get
      {
        var val = this.WingId;
        return this.WingIdHasVal;
      }
    }

    private bool ClothModelIDHasVal = false;
    public int _ClothModelID;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false)]
    public int ClothModelID
    {
      get
      {
        return this._ClothModelID;
      }
      set
      {
        this._ClothModelID = value;
        this.ClothModelIDHasVal = true;
      }
    }
    public bool ClothModelIDSpecified
    {
      get
      {
        var val = this.ClothModelID;
        return this.ClothModelIDHasVal;
      }
    }

    private bool WeaponModelIDHasVal = false;
    public int _WeaponModelID;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false)]
    public int WeaponModelID
    {
      get
      {
        return this._WeaponModelID;
      }
      set
      {
        this._WeaponModelID = value;
        this.WeaponModelIDHasVal = true;
      }
    }
    public bool WeaponModelIDSpecified
    {
      get
      {
        var val = this.WeaponModelID;
        return this.WeaponModelIDHasVal;
      }
    }

    private bool HairModelIDHasVal = false;
    public int _HairModelID;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false)]
    public int HairModelID
    {
      get
      {
        return this._HairModelID;
      }
      set
      {
        this._HairModelID = value;
        this.HairModelIDHasVal = true;
      }
    }
    public bool HairModelIDSpecified
    {
      get
      {
        var val = this.HairModelID;
        return this.HairModelIDHasVal;
      }
    }

    /// <summary>
    /// realmBigLevel and realmSmallLevel (tags 14 and 15) are set independently; nothing here ties
    /// one to the other.
    /// </summary>
    private bool realmBigLevelHasVal = false;
    public int _realmBigLevel;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false)]
    public int realmBigLevel
    {
      get
      {
        return this._realmBigLevel;
      }
      set
      {
        this._realmBigLevel = value;
        this.realmBigLevelHasVal = true;
      }
    }
    public bool realmBigLevelSpecified
    {
      get
      {
        var val = this.realmBigLevel;
        return this.realmBigLevelHasVal;
      }
    }

    private bool realmSmallLevelHasVal = false;
    public int _realmSmallLevel;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false)]
    public int realmSmallLevel
    {
      get
      {
        return this._realmSmallLevel;
      }
      set
      {
        this._realmSmallLevel = value;
        this.realmSmallLevelHasVal = true;
      }
    }
    public bool realmSmallLevelSpecified
    {
      get
      {
        var val = this.realmSmallLevel;
        return this.realmSmallLevelHasVal;
      }
    }

  }
}
