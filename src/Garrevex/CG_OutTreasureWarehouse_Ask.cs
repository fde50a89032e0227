/*
 * Request with a required int Type (field 1) and a required long GuidId (field 2).
 */
namespace Garrevex {
[global::MessageAttribute(722)]
[global::ProtoBuf.ProtoContractAttribute()]
public class CG_OutTreasureWarehouse_Ask
{
  public CG_OutTreasureWarehouse_Ask() {}
  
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
  
  /// <summary>
  /// GuidId has its own flag, independent of TypeHasVal. Setting Type alone leaves GuidIdSpecified
  /// false.
  /// </summary>
  private bool GuidIdHasVal = false;
  public long _GuidId = default(long);
  [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
  public long GuidId
  {
    get { return _GuidId; }
    set { _GuidId = value;
    GuidIdHasVal = true; }
  }
  public bool GuidIdSpecified
  {
    get { return GuidIdHasVal; }
  }
}
}
