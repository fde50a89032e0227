/*
 * Groups six id lists and one optional int under message id 2190. The lists start empty, and the
 * scalar uses the set-flag and Specified pattern.
 */
namespace Garrevex
{
  [global::Message((ushort)2190)]
  [global::ProtoBuf.ProtoContract()]
  public class WELTATROFanLiFuData
  {
    /// <summary>
    /// Suits and RongYaoSuits share the element type WELTATROWuShuangSuit but use different tags, 1 and
    /// 3.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1)]
    public global::System.Collections.Generic.List<WELTATROWuShuangSuit> Suits = new global::System.Collections.Generic.List<WELTATROWuShuangSuit>();

    /// <summary>
    /// Tag 2 is skipped among the lists because it belongs to BloodLongHunId below.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3)]
    public global::System.Collections.Generic.List<WELTATROWuShuangSuit> RongYaoSuits = new global::System.Collections.Generic.List<WELTATROWuShuangSuit>();

    /// <summary>
    /// BaiWanJiJieItems (tag 4) and BaiWanJiJieItems2 (tag 6) are separate lists; nothing here
    /// links entries in one to the other.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4)]
    public global::System.Collections.Generic.List<int> BaiWanJiJieItems = new global::System.Collections.Generic.List<int>();

    [global::ProtoBuf.ProtoMember(5)]
    public global::System.Collections.Generic.List<int> TaoZhuangRecordItems = new global::System.Collections.Generic.List<int>();

    [global::ProtoBuf.ProtoMember(6)]
    public global::System.Collections.Generic.List<int> BaiWanJiJieItems2 = new global::System.Collections.Generic.List<int>();

    [global::ProtoBuf.ProtoMember(7)]
    public global::System.Collections.Generic.List<int> RewardIndexList = new global::System.Collections.Generic.List<int>();

  private bool BloodLongHunIdHasVal = false;
    public int _BloodLongHunId;
    /// <summary>
    /// Optional (IsRequired = false); BloodLongHunIdSpecified stays false until the setter or a
    /// decode assigns it, even though the field reads 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
    public int BloodLongHunId
    {
      get
      {
        return this._BloodLongHunId;
      }
      set
      {
        this._BloodLongHunId = value;
        this.BloodLongHunIdHasVal = true;
      }
    }
    public bool BloodLongHunIdSpecified
    {
      get
      {
        var val = this.BloodLongHunId;
        return this.BloodLongHunIdHasVal;
      }
    }

  }
}
