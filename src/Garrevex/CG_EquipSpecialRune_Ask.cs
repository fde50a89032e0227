/*
 * Request pairing a long Guid (field 1) with an int Type (field 2), both marked required for
 * protobuf-net. Guid and Type keep separate HasVal flags. Each Specified property turns true only
 * after its own setter runs, and nothing in this class resets either flag.
 */
namespace Garrevex {
[global::MessageAttribute(733)]
[global::ProtoBuf.ProtoContractAttribute()]
public class CG_EquipSpecialRune_Ask
{
  public CG_EquipSpecialRune_Ask() {}
  
  private bool GuidHasVal = false;
  public long _Guid = default(long);
  [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
  public long Guid
  {
    get { return _Guid; }
    set { _Guid = value;
    GuidHasVal = true; }
  }
  public bool GuidSpecified
  {
    get { return GuidHasVal; }
  }
  
  private bool TypeHasVal = false;
  public int _Type = default(int);
  [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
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
}
}
