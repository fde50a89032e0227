/*
 * Carries one activity's state under message id 2186: activity id, pool amount and a draw flag as
 * required scalars, plus a user list and a bonus list.
 */
namespace Garrevex
{
  [global::Message((ushort)2186)]
  [global::ProtoBuf.ProtoContract()]
  public class WELTATROJuBaoFuDaiData
  {
    /// <summary>
    /// Tag 3 sits between YuanBaoPool (2) and Draw (4) on the wire despite its place in the
    /// declarations; both lists start empty and decoding appends to them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3)]
    public global::System.Collections.Generic.List<WELTATROJuBaoFuDaiUnit> UserList = new global::System.Collections.Generic.List<WELTATROJuBaoFuDaiUnit>();

  private bool ActivityIdHasVal = false;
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

    private bool YuanBaoPoolHasVal = false;
    public int _YuanBaoPool;
    /// <summary>
    /// Declared int, unlike the long ids elsewhere, so it holds at most 2,147,483,647.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public int YuanBaoPool
    {
      get
      {
        return this._YuanBaoPool;
      }
      set
      {
        this._YuanBaoPool = value;
        this.YuanBaoPoolHasVal = true;
      }
    }
    public bool YuanBaoPoolSpecified
    {
      get
      {
        var val = this.YuanBaoPool;
        return this.YuanBaoPoolHasVal;
      }
    }

    [global::ProtoBuf.ProtoMember(5)]
    public global::System.Collections.Generic.List<WELTATROJuBaoFuDaiBonus> BonusList = new global::System.Collections.Generic.List<WELTATROJuBaoFuDaiBonus>();

  private bool DrawHasVal = false;
    public bool _Draw;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
    public bool Draw
    {
      get
      {
        return this._Draw;
      }
      set
      {
        this._Draw = value;
        this.DrawHasVal = true;
      }
    }
    /// <summary>
    /// Draw defaults to false, so this flag is what separates an unset Draw from an assigned false.
    /// </summary>
    public bool DrawSpecified
    {
      get
      {
        var val = this.Draw;
        return this.DrawHasVal;
      }
    }

  }
}
