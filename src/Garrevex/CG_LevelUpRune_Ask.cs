namespace Garrevex {
/// <summary>
/// Message 741. It holds one required Index.
/// </summary>
[global::MessageAttribute(741)]
[global::ProtoBuf.ProtoContractAttribute()]
public class CG_LevelUpRune_Ask
{
  public CG_LevelUpRune_Ask() {}
  
  private bool IndexHasVal = false;
  public int _Index = default(int);
  /// <summary>
  /// Required. Assign it through the property, including when the value is 0.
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
