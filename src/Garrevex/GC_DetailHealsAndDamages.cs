/*
 * Holds one HP change as a protobuf message, tagged 74 through MessageAttribute. It carries the
 * receiver and sender IDs, the amount, two flag values, a damage type, a count, an interval, a
 * skill ID and the resulting HP. Every member follows one pattern: a public backing field, a
 * private presence flag, and a property whose setter stores the value and raises the flag. Each
 * read-only Specified property exposes that flag to protobuf-net, which uses it to decide whether
 * to write the member.
 */
namespace Garrevex
{
  using ProtoBuf;

  [MessageAttribute((ushort)74)]
  [ProtoContract()]
  public class GC_DetailHealsAndDamages
  {
    /// <summary>
    /// Stays false until the property setter runs; writing _m_nReceiverId directly leaves the flag
    /// false, so m_nReceiverIdSpecified still reports false.
    /// </summary>
    private bool m_nReceiverIdHasVal;
    public int _m_nReceiverId;

    /// <summary>
    /// 接受者的ID
    /// </summary>
    [ProtoMember(1, IsRequired = true)]
    public int m_nReceiverId
    {
      get => this._m_nReceiverId;
      // Any assignment marks the member present, zero included: setting m_nReceiverId = 0 makes
      // m_nReceiverIdSpecified true even though 0 is the default int.
      set
      {
        this._m_nReceiverId = value;
        this.m_nReceiverIdHasVal = true;
      }
    }

    public bool m_nReceiverIdSpecified => this.m_nReceiverIdHasVal;

    private bool m_nSenderIdHasVal;
    public int _m_nSenderId;

    /// <summary>
    /// 攻击者的ID
    /// </summary>
    [ProtoMember(2)]
    public int m_nSenderId
    {
      get => this._m_nSenderId;
      set
      {
        this._m_nSenderId = value;
        this.m_nSenderIdHasVal = true;
      }
    }

    public bool m_nSenderIdSpecified => this.m_nSenderIdHasVal;

    private bool m_lHpModificationHasVal;
    public long _m_lHpModification;

    /// <summary>
    /// 数值
    /// </summary>
    [ProtoMember(3, IsRequired = true)]
    public long m_lHpModification
    {
      get => this._m_lHpModification;
      set
      {
        this._m_lHpModification = value;
        this.m_lHpModificationHasVal = true;
      }
    }

    public bool m_lHpModificationSpecified => this.m_lHpModificationHasVal;

    /// <summary>
    /// Tags 4 and 5 are not used in this contract; ProtoMember numbers define the wire layout, so
    /// existing tags must not be renumbered or reused while peers still decode this message.
    /// </summary>
    private bool m_bCriticalHasVal;
    public bool _m_bCritical;

    /// <summary>
    /// 是否暴击
    /// </summary>
    [ProtoMember(6)]
    public bool m_bCritical
    {
      get => this._m_bCritical;
      set
      {
        this._m_bCritical = value;
        this.m_bCriticalHasVal = true;
      }
    }

    public bool m_bCriticalSpecified => this.m_bCriticalHasVal;

    private bool m_nDamageTypeHasVal;
    public int _m_nDamageType;

    /// <summary>
    /// 伤害类型
    /// </summary>
    [ProtoMember(7, IsRequired = true)]
    public int m_nDamageType
    {
      get => this._m_nDamageType;
      set
      {
        this._m_nDamageType = value;
        this.m_nDamageTypeHasVal = true;
      }
    }

    public bool m_nDamageTypeSpecified => this.m_nDamageTypeHasVal;

    /// <summary>
    /// m_nCount is a uint, so only 0 through uint.MaxValue can be carried; a negative count cannot
    /// be represented.
    /// </summary>
    private bool m_nCountHasVal;
    public uint _m_nCount;

    /// <summary>
    /// 技能击中人数(这么客户端知道是第几个目标元素,服务器不需要知道，但是不减少协议字段)
    /// </summary>
    [ProtoMember(8)]
    public uint m_nCount
    {
      get => this._m_nCount;
      set
      {
        this._m_nCount = value;
        this.m_nCountHasVal = true;
      }
    }

    public bool m_nCountSpecified => this.m_nCountHasVal;

    /// <summary>
    /// m_fInterval holds a uint, so only whole numbers travel in tag 9.
    /// </summary>
    private bool m_fIntervalHasVal;
    public uint _m_fInterval;

    /// <summary>
    /// 前摇时间
    /// </summary>
    [ProtoMember(9)]
    public uint m_fInterval
    {
      get => this._m_fInterval;
      set
      {
        this._m_fInterval = value;
        this.m_fIntervalHasVal = true;
      }
    }

    public bool m_fIntervalSpecified => this.m_fIntervalHasVal;

    private bool m_IsHuiXinHasVal;
    public bool _m_IsHuiXin;

    /// <summary>
    /// 是否会心
    /// </summary>
    [ProtoMember(10, IsRequired = true)]
    public bool m_IsHuiXin
    {
      get => this._m_IsHuiXin;
      set
      {
        this._m_IsHuiXin = value;
        this.m_IsHuiXinHasVal = true;
      }
    }

    public bool m_IsHuiXinSpecified => this.m_IsHuiXinHasVal;

    private bool m_skillIdHasVal;
    public int _m_skillId;

    /// <summary>
    /// 技能ID
    /// </summary>
    [ProtoMember(11)]
    public int m_skillId
    {
      get => this._m_skillId;
      set
      {
        this._m_skillId = value;
        this.m_skillIdHasVal = true;
      }
    }

    public bool m_skillIdSpecified => this.m_skillIdHasVal;

    private bool m_nowHpHasVal;
    public long _m_nowHp;

    /// <summary>
    /// 当前血/蓝量
    /// </summary>
    [ProtoMember(12, IsRequired = true)]
    public long m_nowHp
    {
      get => this._m_nowHp;
      set
      {
        this._m_nowHp = value;
        this.m_nowHpHasVal = true;
      }
    }

    /// <summary>
    /// The Specified properties have no setter, so after deserialization they only reflect whether
    /// protobuf-net called the matching property setter for a tag it read.
    /// </summary>
    public bool m_nowHpSpecified => this.m_nowHpHasVal;

  }

}
