/*
 * Request with one required int, ChangeJobLevel, in protobuf field 1. Assigning _ChangeJobLevel
 * directly rather than through the property leaves ChangeJobLevelSpecified false.
 */
namespace Garrevex {
[global::MessageAttribute(727)]
[global::ProtoBuf.ProtoContractAttribute()]
public class CG_SkipChangeJob_Ask
{
  public CG_SkipChangeJob_Ask() {}
  
  private bool ChangeJobLevelHasVal = false;
  public int _ChangeJobLevel = default(int);
  [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
  public int ChangeJobLevel
  {
    get { return _ChangeJobLevel; }
    set { _ChangeJobLevel = value;
    ChangeJobLevelHasVal = true; }
  }
  public bool ChangeJobLevelSpecified
  {
    get { return ChangeJobLevelHasVal; }
  }
}
}
