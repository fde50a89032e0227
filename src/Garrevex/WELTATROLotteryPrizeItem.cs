/*
 * Describes one prize by item id, count and a Bind flag, each required and each paired with a
 * private set-flag.
 */
namespace Garrevex
{
  /// <summary>
  /// Message id 2189, used as the element type of WELTATROJuBaoFuDaiLotteryData.Bag.
  /// </summary>
  [global::Message((ushort)2189)]
  [global::ProtoBuf.ProtoContract()]
  public class WELTATROLotteryPrizeItem
  {
    private bool ItemIdHasVal = false;
    public int _ItemId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int ItemId
    {
      get
      {
        return this._ItemId;
      }
      set
      {
        this._ItemId = value;
        this.ItemIdHasVal = true;
      }
    }
    /// <summary>
    /// The flag is raised by the setter, so ItemId = 0 still makes this true.
    /// </summary>
    public bool ItemIdSpecified
    {
      get
      {
        var val = this.ItemId;
        return this.ItemIdHasVal;
      }
    }

    private bool ItemNumHasVal = false;
    /// <summary>
    /// Count as int; zero or negative values are stored as given.
    /// </summary>
    public int _ItemNum;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public int ItemNum
    {
      get
      {
        return this._ItemNum;
      }
      set
      {
        this._ItemNum = value;
        this.ItemNumHasVal = true;
      }
    }
    public bool ItemNumSpecified
    {
      get
      {
        var val = this.ItemNum;
        return this.ItemNumHasVal;
      }
    }

    private bool BindHasVal = false;
    /// <summary>
    /// _Bind defaults to false, so BindSpecified separates an unset Bind from an assigned false.
    /// </summary>
    public bool _Bind;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public bool Bind
    {
      get
      {
        return this._Bind;
      }
      set
      {
        this._Bind = value;
        this.BindHasVal = true;
      }
    }
    /// <summary>
    /// Decoding a message that carries tag 3 calls the setter and so turns this true.
    /// </summary>
    public bool BindSpecified
    {
      get
      {
        var val = this.Bind;
        return this.BindHasVal;
      }
    }

  }
}
