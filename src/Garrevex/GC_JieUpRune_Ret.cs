/*
 * Reply with required ints Index (field 1) and Jie (field 2) and a list of long DelRuneList (field
 * 3).
 */
namespace Garrevex {
[global::MessageAttribute(744)]
[global::ProtoBuf.ProtoContractAttribute()]
public class GC_JieUpRune_Ret
{
  public GC_JieUpRune_Ret() {}
  
  private bool IndexHasVal = false;
  public int _Index = default(int);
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
  
  private bool JieHasVal = false;
  public int _Jie = default(int);
  [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
  public int Jie
  {
    get { return _Jie; }
    set { _Jie = value;
    JieHasVal = true; }
  }
  public bool JieSpecified
  {
    get { return JieHasVal; }
  }
  
  /// <summary>
  /// Not marked required and initialized empty, so a freshly constructed instance holds an empty
  /// list rather than null.
  /// </summary>
  [global::ProtoBuf.ProtoMemberAttribute(3)]
  public global::System.Collections.Generic.List<long> DelRuneList = new global::System.Collections.Generic.List<long>();
}
}
