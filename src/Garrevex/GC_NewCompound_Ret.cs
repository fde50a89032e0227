/*
 * Reply with a required int ItemId (field 1), required bools Result (field 2) and IsEquipCompound
 * (field 3), and an optional bool IsPeiShiCompound (field 4). Field numbers differ from
 * CG_NewCompound_Ask: IsEquipCompound is field 3 in both, but IsPeiShiCompound is field 5 there.
 */
namespace Garrevex {
[global::MessageAttribute(717)]
[global::ProtoBuf.ProtoContractAttribute()]
public class GC_NewCompound_Ret
{
  public GC_NewCompound_Ret() {}
  
  private bool ItemIdHasVal = false;
  public int _ItemId = default(int);
  [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
  public int ItemId
  {
    get { return _ItemId; }
    set { _ItemId = value;
    ItemIdHasVal = true; }
  }
  public bool ItemIdSpecified
  {
    get { return ItemIdHasVal; }
  }
  
  private bool ResultHasVal = false;
  public bool _Result = default(bool);
  [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
  public bool Result
  {
    get { return _Result; }
    set { _Result = value;
    ResultHasVal = true; }
  }
  public bool ResultSpecified
  {
    get { return ResultHasVal; }
  }
  
  private bool IsEquipCompoundHasVal = false;
  public bool _IsEquipCompound = default(bool);
  [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
  public bool IsEquipCompound
  {
    get { return _IsEquipCompound; }
    set { _IsEquipCompound = value;
    IsEquipCompoundHasVal = true; }
  }
  public bool IsEquipCompoundSpecified
  {
    get { return IsEquipCompoundHasVal; }
  }
  
  private bool IsPeiShiCompoundHasVal = false;
  public bool _IsPeiShiCompound = default(bool);
  /// <summary>
  /// Because it is optional, an unset IsPeiShiCompound reads false just like a sent false;
  /// IsPeiShiCompoundSpecified tells the two apart.
  /// </summary>
  [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false)]
  public bool IsPeiShiCompound
  {
    get { return _IsPeiShiCompound; }
    set { _IsPeiShiCompound = value;
    IsPeiShiCompoundHasVal = true; }
  }
  public bool IsPeiShiCompoundSpecified
  {
    get { return IsPeiShiCompoundHasVal; }
  }
}
}
