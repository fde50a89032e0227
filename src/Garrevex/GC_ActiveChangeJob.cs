/*
 * Message with two optional ints, ProcessingLevel (field 1) and ProcessingStage (field 2), each
 * with a HasVal flag set by its setter.
 */
namespace Garrevex {
[global::MessageAttribute(712)]
[global::ProtoBuf.ProtoContractAttribute()]
public class GC_ActiveChangeJob
{
  public GC_ActiveChangeJob() {}
  
  private bool ProcessingLevelHasVal = false;
  public int _ProcessingLevel = default(int);
  /// <summary>
  /// Because the field is optional, a value that was never set reads as 0. Check
  /// ProcessingLevelSpecified to tell that apart from a 0 that was actually assigned.
  /// </summary>
  [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
  public int ProcessingLevel
  {
    get { return _ProcessingLevel; }
    set { _ProcessingLevel = value;
    ProcessingLevelHasVal = true; }
  }
  public bool ProcessingLevelSpecified
  {
    get { return ProcessingLevelHasVal; }
  }
  
  private bool ProcessingStageHasVal = false;
  public int _ProcessingStage = default(int);
  [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
  public int ProcessingStage
  {
    get { return _ProcessingStage; }
    set { _ProcessingStage = value;
    ProcessingStageHasVal = true; }
  }
  public bool ProcessingStageSpecified
  {
    get { return ProcessingStageHasVal; }
  }
}
}
