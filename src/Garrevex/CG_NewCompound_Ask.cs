/*
 * Request with one int ItemId, a list of long MaterialEquip and three bool switches, serialized by
 * protobuf-net. ItemId (field 1) and IsEquipCompound (field 3) are required, while IsAllCompound
 * (field 2) and IsPeiShiCompound (field 5) are optional. Each scalar has a HasVal flag raised only
 * by its setter.
 */
namespace Garrevex {
[global::MessageAttribute(716)]
[global::ProtoBuf.ProtoContractAttribute()]
public class CG_NewCompound_Ask
{
  public CG_NewCompound_Ask() {}
  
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
  
  /// <summary>
  /// Field number 4 is declared between fields 1 and 2. Protobuf matches members by number, so the
  /// order of declaration does not change how the message is read.
  /// </summary>
  [global::ProtoBuf.ProtoMemberAttribute(4)]
  public global::System.Collections.Generic.List<long> MaterialEquip = new global::System.Collections.Generic.List<long>();
  
  /// <summary>
  /// For the optional bools, an unset flag and a value of false both read as false through the
  /// property; only the Specified property separates them.
  /// </summary>
  private bool IsAllCompoundHasVal = false;
  public bool _IsAllCompound = default(bool);
  [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
  public bool IsAllCompound
  {
    get { return _IsAllCompound; }
    set { _IsAllCompound = value;
    IsAllCompoundHasVal = true; }
  }
  public bool IsAllCompoundSpecified
  {
    get { return IsAllCompoundHasVal; }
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
  [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false)]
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
