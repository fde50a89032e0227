/*
 * Reply combining three lists and four scalars. It holds the int lists ItemId (field 1) and
 * ItemCount (field 6), the WELTATROEquipItem list EquipItem (field 3), the required ints RetType
 * (2), AddTreasureMoney (4) and AddRuneMoney (5), and the optional int TreasureValue (7). Each
 * scalar has a HasVal flag raised only by its setter.
 */
namespace Garrevex {
[global::MessageAttribute(719)]
[global::ProtoBuf.ProtoContractAttribute()]
public class GC_TreasureItem_Ret
{
  public GC_TreasureItem_Ret() {}
  
  [global::ProtoBuf.ProtoMemberAttribute(1)]
  public global::System.Collections.Generic.List<int> ItemId = new global::System.Collections.Generic.List<int>();
  
  private bool RetTypeHasVal = false;
  public int _RetType = default(int);
  [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
  public int RetType
  {
    get { return _RetType; }
    set { _RetType = value;
    RetTypeHasVal = true; }
  }
  public bool RetTypeSpecified
  {
    get { return RetTypeHasVal; }
  }
  
  [global::ProtoBuf.ProtoMemberAttribute(3)]
  public global::System.Collections.Generic.List<global::Garrevex.WELTATROEquipItem> EquipItem = new global::System.Collections.Generic.List<global::Garrevex.WELTATROEquipItem>();
  
  private bool AddTreasureMoneyHasVal = false;
  public int _AddTreasureMoney = default(int);
  [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
  public int AddTreasureMoney
  {
    get { return _AddTreasureMoney; }
    set { _AddTreasureMoney = value;
    AddTreasureMoneyHasVal = true; }
  }
  public bool AddTreasureMoneySpecified
  {
    get { return AddTreasureMoneyHasVal; }
  }
  
  private bool AddRuneMoneyHasVal = false;
  public int _AddRuneMoney = default(int);
  [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
  public int AddRuneMoney
  {
    get { return _AddRuneMoney; }
    set { _AddRuneMoney = value;
    AddRuneMoneyHasVal = true; }
  }
  public bool AddRuneMoneySpecified
  {
    get { return AddRuneMoneyHasVal; }
  }
  
  /// <summary>
  /// This list is separate from ItemId, and nothing in this class keeps their lengths equal. Code
  /// that pairs them by index must check both counts.
  /// </summary>
  [global::ProtoBuf.ProtoMemberAttribute(6)]
  public global::System.Collections.Generic.List<int> ItemCount = new global::System.Collections.Generic.List<int>();
  
  private bool TreasureValueHasVal = false;
  public int _TreasureValue = default(int);
  /// <summary>
  /// This is the only optional scalar here. An unset value reads as 0, so check
  /// TreasureValueSpecified before relying on it.
  /// </summary>
  [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false)]
  public int TreasureValue
  {
    get { return _TreasureValue; }
    set { _TreasureValue = value;
    TreasureValueHasVal = true; }
  }
  public bool TreasureValueSpecified
  {
    get { return TreasureValueHasVal; }
  }
}
}
