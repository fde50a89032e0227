namespace Garrevex {
/// <summary>
/// Message 743. It holds one required Index.
/// </summary>
[global::MessageAttribute(743)]
[global::ProtoBuf.ProtoContractAttribute()]
public class CG_JieUpRune_Ask
{
  public CG_JieUpRune_Ask() {}
  
  private bool IndexHasVal = false;
  public int _Index = default(int);
  /// <summary>
  /// Required. Setting _Index directly would leave IndexSpecified false.
  /// </summary>
  [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
  public int Index
  {
    get { return _Index; }
    set { _Index = value;
    IndexHasVal = true; }
  }
  public bool IndexSpecified
  {
    get { return IndexHasVal; }
  }
}
}
