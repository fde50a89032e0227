/*
 * Describes a lottery activity's state under message id 2187: three required ints (activity id,
 * recharge, draw count) and three lists, two of ints and one of prize items. Scalars record
 * assignment in private flags raised by their setters, which protobuf-net calls while decoding.
 */
namespace Garrevex
{
  [global::Message((ushort)2187)]
  [global::ProtoBuf.ProtoContract()]
  public class WELTATROJuBaoFuDaiLotteryData
  {
    /// <summary>
    /// PrizePool (tag 4) and RewardList (tag 5) are independent lists; nothing here keeps their
    /// lengths or order in step.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4)]
    public global::System.Collections.Generic.List<int> PrizePool = new global::System.Collections.Generic.List<int>();

    [global::ProtoBuf.ProtoMember(5)]
    public global::System.Collections.Generic.List<int> RewardList = new global::System.Collections.Generic.List<int>();

    /// <summary>
    /// Items are WELTATROLotteryPrizeItem entries, each carrying its own id, count and Bind flag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6)]
    public global::System.Collections.Generic.List<WELTATROLotteryPrizeItem> Bag = new global::System.Collections.Generic.List<WELTATROLotteryPrizeItem>();

  private bool ActivityIdHasVal = false;
    /// <summary>
    /// Writing _ActivityId directly changes the value but not ActivityIdSpecified.
    /// </summary>
    public int _ActivityId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int ActivityId
    {
      get
      {
        return this._ActivityId;
      }
      set
      {
        this._ActivityId = value;
        this.ActivityIdHasVal = true;
      }
    }
    public bool ActivityIdSpecified
    {
      get
      {
        var val = this.ActivityId;
        return this.ActivityIdHasVal;
      }
    }

    private bool RechargeHasVal = false;
    public int _Recharge;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public int Recharge
    {
      get
      {
        return this._Recharge;
      }
      set
      {
        this._Recharge = value;
        this.RechargeHasVal = true;
      }
    }
    public bool RechargeSpecified
    {
      get
      {
        var val = this.Recharge;
        return this.RechargeHasVal;
      }
    }

    private bool DrawTimesHasVal = false;
    /// <summary>
    /// Plain int with no lower bound; a negative count is stored as given.
    /// </summary>
    public int _DrawTimes;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public int DrawTimes
    {
      get
      {
        return this._DrawTimes;
      }
      set
      {
        this._DrawTimes = value;
        this.DrawTimesHasVal = true;
      }
    }
    /// <summary>
    /// Example: after DrawTimes = 0 this is true, although the value matches an untouched
    /// instance's 0.
    /// </summary>
    public bool DrawTimesSpecified
    {
      get
      {
        var val = this.DrawTimes;
        return this.DrawTimesHasVal;
      }
    }

  }
}
