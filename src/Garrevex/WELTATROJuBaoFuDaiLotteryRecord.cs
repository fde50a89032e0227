/*
 * Records one lottery hit under message id 2188: a 64-bit user id, an item id and the user's name,
 * all required.
 */
namespace Garrevex
{
  [global::Message((ushort)2188)]
  [global::ProtoBuf.ProtoContract()]
  public class WELTATROJuBaoFuDaiLotteryRecord
  {
    private bool UserGuidHasVal = false;
    /// <summary>
    /// A long, so ids past int range are kept; writing _UserGuid directly skips the flag.
    /// </summary>
    public long _UserGuid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public long UserGuid
    {
      get
      {
        return this._UserGuid;
      }
      set
      {
        this._UserGuid = value;
        this.UserGuidHasVal = true;
      }
    }
    public bool UserGuidSpecified
    {
      get
      {
        var val = this.UserGuid;
        return this.UserGuidHasVal;
      }
    }

    private bool ItemIdHasVal = false;
    /// <summary>
    /// Item id as int; nothing here checks it against WELTATROLotteryPrizeItem.ItemId.
    /// </summary>
    public int _ItemId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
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
    /// Reports whether ItemId was assigned, not whether it is non-zero.
    /// </summary>
    public bool ItemIdSpecified
    {
      get
      {
        var val = this.ItemId;
        return this.ItemIdHasVal;
      }
    }

    private bool UserNameHasVal = false;
    public string _UserName;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public string UserName
    {
      get
      {
        return this._UserName;
      }
      set
      {
        this._UserName = value;
        this.UserNameHasVal = true;
      }
    }
    /// <summary>
    /// A null name gives false even after the setter ran.
    /// </summary>
    public bool UserNameSpecified
    {
      get
      {
        return this.UserName != null && UserNameHasVal;
      }
    }

  }
}
