/*
 * Describes a selected target as a protobuf message tagged 77: its ObjId, HP figures, a list of
 * impact entries, award state, a long Guid, enemy flag, head accessory ID, Sex and MenPai. Scalar
 * members pair a public backing field with a private presence flag that only the property setter
 * raises, and a read-only Specified property exposes that flag to protobuf-net. ImpactInfo is the
 * one repeated member and carries no flag. Tags 1, 2 and 7 are marked required; the rest are
 * optional.
 */
namespace Garrevex
{
  using System;
  using System.Collections.Generic;
  using ProtoBuf;


  [MessageAttribute((ushort)77)]
  [ProtoContract()]
  public class GC_SelectTarget_Ret
  {
    /// <summary>
    /// Raised only by the ObjId setter; assigning _ObjId directly keeps ObjIdSpecified false.
    /// </summary>
    private bool ObjIdHasVal;
    public int _ObjId;
    /// <summary>
    /// 目标的guid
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
    /// No range check is applied: any int, including negatives or values above 100, is stored and
    /// flagged as present.
    /// </summary>
    private bool HpPercentHasVal;
    public int _HpPercent;
    /// <summary>
    /// 目标的血量百分比
    /// </summary>
    [ProtoMember(2, IsRequired = true)]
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
    /// <summary>
    /// ImpactInfo starts as an empty list and is never null; protobuf-net writes one tag-3 entry
    /// per element, none when empty, and on deserialization adds decoded entries to this list.
    /// </summary>
    [ProtoMember(3)]
    public List<WELTATROImpactData> ImpactInfo = new List<WELTATROImpactData>();
    private bool AwardStateHasVal;
    public int _AwardState;
    /// <summary>
    /// 悬赏状态（这个值代表悬赏等级）
    /// </summary>
    [ProtoMember(4)]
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
    /// <summary>
    /// Guid is a long separate from the int ObjId; setting one never sets the other or its flag.
    /// </summary>
    private bool GuidHasVal;
    public long _Guid;
    /// <summary>
    /// 角色ID
    /// </summary>
    [ProtoMember(5)]
    public long Guid
    {
      get => this._Guid;
      set
      {
        this._Guid = value;
        this.GuidHasVal = true;
      }
    }
    public bool GuidSpecified => GuidHasVal;
    private bool IsEnemyUserHasVal;
    public bool _IsEnemyUser;
    /// <summary>
    /// 战机身份
    /// </summary>
    [ProtoMember(6)]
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
    /// <summary>
    /// CurHp is required while HpMax is optional, so a message can carry CurHp with HpMaxSpecified
    /// still false.
    /// </summary>
    private bool CurHpHasVal;
    public long _CurHp;
    /// <summary>
    /// 当前HP
    /// </summary>
    [ProtoMember(7, IsRequired = true)]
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
    private bool HpMaxHasVal;
    public long _HpMax;
    /// <summary>
    /// 最大HP
    /// </summary>
    [ProtoMember(8)]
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
    private bool HeadPeiShiIdHasVal;
    public int _HeadPeiShiId;
    /// <summary>
    /// 头部配饰ID
    /// </summary>
    [ProtoMember(9)]
    public int HeadPeiShiId
    {
      get => this._HeadPeiShiId;
      set
      {
        this._HeadPeiShiId = value;
        this.HeadPeiShiIdHasVal = true;
      }
    }
    public bool HeadPeiShiIdSpecified => HeadPeiShiIdHasVal;
    private bool SexHasVal;
    public int _Sex;
    /// <summary>
    /// 性别
    /// </summary>
    [ProtoMember(10)]
    public int Sex
    {
      get => this._Sex;
      set
      {
        this._Sex = value;
        this.SexHasVal = true;
      }
    }
    public bool SexSpecified => SexHasVal;
    /// <summary>
    /// Sex and MenPai are plain ints with no validation; whatever value is assigned is flagged and
    /// sent unchanged.
    /// </summary>
    private bool MenPaiHasVal;
    public int _MenPai;
    /// <summary>
    /// 门派ID
    /// </summary>
    [ProtoMember(11)]
    public int MenPai
    {
      get => this._MenPai;
      set
      {
        this._MenPai = value;
        this.MenPaiHasVal = true;
      }
    }
    public bool MenPaiSpecified => MenPaiHasVal;
  }
}
