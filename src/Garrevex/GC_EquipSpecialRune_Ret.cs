/*
 * Reply with a required long Guid (field 1) and a required int Type (field 2), matching
 * CG_EquipSpecialRune_Ask field for field. Each Specified property turns true only after its own
 * setter runs.
 */
namespace Garrevex {
[global::MessageAttribute(734)]
[global::ProtoBuf.ProtoContractAttribute()]
public class GC_EquipSpecialRune_Ret
{
  public GC_EquipSpecialRune_Ret() {}
  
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
