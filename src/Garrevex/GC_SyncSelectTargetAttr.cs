/*
 * Updates attributes of a selected target as a protobuf message tagged 75. ObjId is the only
 * required member; HP and MP percentages, team and owner IDs, award state, enemy flag, HP and
 * LingGang figures and the CD flag are all optional. One message can add an impact through
 * AddImpact and name one to remove through DeleteImpactId. Each member pairs a public backing
 * field with a private presence flag raised only by its property setter, and a read-only Specified
 * property tells protobuf-net whether to write it.
 */
namespace Garrevex
{
  using ProtoBuf;

  [MessageAttribute((ushort)75)]
  [ProtoContract()]
  public class GC_SyncSelectTargetAttr
  {
    /// <summary>
    /// Writing _ObjId directly bypasses this flag, so ObjIdSpecified stays false until the ObjId
    /// setter runs.
    /// </summary>
    private bool ObjIdHasVal;
    public int _ObjId;
    /// <summary>
    /// 目标的GUID
    /// </summary>
    [ProtoMember(1, IsRequired = true)]
    public int ObjId
    {
      get => this._ObjId;
      set
      {
        this._ObjId = value;
        this.ObjIdHasVal = true;
      }
    }
    public bool ObjIdSpecified => ObjIdHasVal;
    /// <summary>
    /// Here HpPercent is optional, so a message may carry only ObjId plus whichever attributes were
    /// set.
    /// </summary>
    private bool HpPercentHasVal;
    public int _HpPercent;
    /// <summary>
    /// 目标血量的百分比
    /// </summary>
    [ProtoMember(2)]
    public int HpPercent
    {
      get => this._HpPercent;
      set
      {
        this._HpPercent = value;
        this.HpPercentHasVal = true;
      }
    }
    public bool HpPercentSpecified => HpPercentHasVal;
    private bool MpPercentHasVal;
    public int _MpPercent;
    /// <summary>
    /// 目标蓝量的百分比
    /// </summary>
    [ProtoMember(3)]
    public int MpPercent
    {
      get => this._MpPercent;
      set
      {
        this._MpPercent = value;
        this.MpPercentHasVal = true;
      }
    }
    public bool MpPercentSpecified => MpPercentHasVal;
    /// <summary>
    /// BelongTeamID and BelongObjID are independent members; setting one leaves the other's flag
    /// false.
    /// </summary>
    private bool BelongTeamIDHasVal;
    public int _BelongTeamID;
    /// <summary>
    /// 玩家的战机所归属战队的ID
    /// </summary>
    [ProtoMember(4)]
    public int BelongTeamID
    {
      get => this._BelongTeamID;
      set
      {
        this._BelongTeamID = value;
        this.BelongTeamIDHasVal = true;
      }
    }
    public bool BelongTeamIDSpecified => BelongTeamIDHasVal;
    private bool BelongObjIDHasVal;
    public int _BelongObjID;
    /// <summary>
    /// 玩家的战机所归属战机的ID
    /// </summary>
    [ProtoMember(5)]
    public int BelongObjID
    {
      get => this._BelongObjID;
      set
      {
        this._BelongObjID = value;
        this.BelongObjIDHasVal = true;
      }
    }
    public bool BelongObjIDSpecified => BelongObjIDHasVal;
    private bool AwardStateHasVal;
    public int _AwardState;
    /// <summary>
    /// 用来描述玩家的悬赏状态（这个值代表悬赏等级）
    /// </summary>
    [ProtoMember(6)]
    public int AwardState
    {
      get => this._AwardState;
      set
      {
        this._AwardState = value;
        this.AwardStateHasVal = true;
      }
    }
    public bool AwardStateSpecified => AwardStateHasVal;
    private bool AddImpactHasVal;
    /// <summary>
    /// Holds a reference to an impact object; the setter flags presence even when given null.
    /// </summary>
    public WELTATROImpactData _AddImpact;
    [ProtoMember(7)]
    public WELTATROImpactData AddImpact
    {
      get => this._AddImpact;
      set
      {
        this._AddImpact = value;
        this.AddImpactHasVal = true;
      }
    }
    /// <summary>
    /// Requires both a non-null value and the flag: after AddImpact = null the flag is true, yet
    /// AddImpactSpecified returns false and tag 7 is treated as unset.
    /// </summary>
    public bool AddImpactSpecified => (AddImpact != null) && this.AddImpactHasVal;
    private bool DeleteImpactIdHasVal;
    public int _DeleteImpactId;
    /// <summary>
    /// Nothing in this class makes DeleteImpactId and AddImpact exclusive; both can be flagged in
    /// the same message.
    /// </summary>
    [ProtoMember(8)]
    public int DeleteImpactId
    {
      get => this._DeleteImpactId;
      set
      {
        this._DeleteImpactId = value;
        this.DeleteImpactIdHasVal = true;
      }
    }
    public bool DeleteImpactIdSpecified => DeleteImpactIdHasVal;
    private bool IsEnemyUserHasVal;
    public bool _IsEnemyUser;
    /// <summary>
    /// 战机身份
    /// </summary>
    [ProtoMember(9)]
    public bool IsEnemyUser
    {
      get => this._IsEnemyUser;
      set
      {
        this._IsEnemyUser = value;
        this.IsEnemyUserHasVal = true;
      }
    }
    public bool IsEnemyUserSpecified => IsEnemyUserHasVal;
    private bool CurHpHasVal;
    public long _CurHp;
    /// <summary>
    /// 当前HP
    /// </summary>
    [ProtoMember(10)]
    public long CurHp
    {
      get => this._CurHp;
      set
      {
        this._CurHp = value;
        this.CurHpHasVal = true;
      }
    }
    public bool CurHpSpecified => CurHpHasVal;
    /// <summary>
    /// As with CurHp, an assignment of 0 still counts as present, so HpMaxSpecified turns true.
    /// </summary>
    private bool HpMaxHasVal;
    public long _HpMax;
    /// <summary>
    /// 最大HP
    /// </summary>
    [ProtoMember(11)]
    public long HpMax
    {
      get => this._HpMax;
      set
      {
        this._HpMax = value;
        this.HpMaxHasVal = true;
      }
    }
    public bool HpMaxSpecified => HpMaxHasVal;
    /// <summary>
    /// CurLingGang and MaxLingGang are longs with no check that the current value stays at or below
    /// the maximum.
    /// </summary>
    private bool CurLingGangHasVal;
    public long _CurLingGang;
    /// <summary>
    /// 当前灵刚
    /// </summary>
    [ProtoMember(12)]
    public long CurLingGang
    {
      get => this._CurLingGang;
      set
      {
        this._CurLingGang = value;
        this.CurLingGangHasVal = true;
      }
    }
    public bool CurLingGangSpecified => CurLingGangHasVal;
    private bool MaxLingGangHasVal;
    public long _MaxLingGang;
    /// <summary>
    /// 最大灵刚
    /// </summary>
    [ProtoMember(13)]
    public long MaxLingGang
    {
      get => this._MaxLingGang;
      set
      {
        this._MaxLingGang = value;
        this.MaxLingGangHasVal = true;
      }
    }
    public bool MaxLingGangSpecified => MaxLingGangHasVal;
    /// <summary>
    /// IsLingGangCD is a bool; assigning false still sets IsLingGangCDSpecified, so an explicit
    /// false differs from never setting it.
    /// </summary>
    private bool IsLingGangCDHasVal;
    public bool _IsLingGangCD;
    /// <summary>
    /// 灵刚cd
    /// </summary>
    [ProtoMember(14)]
    public bool IsLingGangCD
    {
      get => this._IsLingGangCD;
      set
      {
        this._IsLingGangCD = value;
        this.IsLingGangCDHasVal = true;
      }
    }
    public bool IsLingGangCDSpecified => IsLingGangCDHasVal;
  }
}
