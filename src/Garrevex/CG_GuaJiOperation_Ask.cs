/*
 * Request with a required int Type in protobuf field 1 and an optional long EquipGuid in field 2.
 */
namespace Garrevex {
[global::MessageAttribute(713)]
[global::ProtoBuf.ProtoContractAttribute()]
public class CG_GuaJiOperation_Ask
{
  public CG_GuaJiOperation_Ask() {}
  
  private bool TypeHasVal = false;
  public int _Type = default(int);
  [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
  public int Type
  {
    get { return _Type; }
    set { _Type = value;
    TypeHasVal = true; }
  }
  public bool TypeSpecified
  {
    get { return TypeHasVal; }
  }
  
  private bool EquipGuidHasVal = false;
  public long _EquipGuid = default(long);
  /// <summary>
  /// Unlike Type, EquipGuid is not required, so EquipGuidSpecified is the way to tell an unset guid
  /// from one explicitly set to 0.
  /// </summary>
  [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
  public long EquipGuid
  {
    get { return _EquipGuid; }
    set { _EquipGuid = value;
    EquipGuidHasVal = true; }
  }
  public bool EquipGuidSpecified
  {
    get { return EquipGuidHasVal; }
  }
}
}
