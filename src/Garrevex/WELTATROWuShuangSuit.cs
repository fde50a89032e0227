/*
 * Holds one suit entry under message id 2191: required BaseID and SuitID plus a list of int record
 * items.
 */
namespace Garrevex
{
  [global::Message((ushort)2191)]
  [global::ProtoBuf.ProtoContract()]
  public class WELTATROWuShuangSuit
  {
    /// <summary>
    /// Tag 3 comes after BaseID (1) and SuitID (2) on the wire; the list starts empty, and decoding
    /// into a reused instance appends.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3)]
    public global::System.Collections.Generic.List<int> RecordItems = new global::System.Collections.Generic.List<int>();

  private bool BaseIDHasVal = false;
    /// <summary>
    /// Writing _BaseID directly leaves BaseIDSpecified false.
    /// </summary>
    public int _BaseID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int BaseID
    {
      get
      {
        return this._BaseID;
      }
      set
      {
        this._BaseID = value;
        this.BaseIDHasVal = true;
      }
    }
    public bool BaseIDSpecified
    {
      get
      {
        var val = this.BaseID;
        return this.BaseIDHasVal;
      }
    }

    private bool SuitIDHasVal = false;
    public int _SuitID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public int SuitID
    {
      get
      {
        return this._SuitID;
      }
      set
      {
        this._SuitID = value;
        this.SuitIDHasVal = true;
      }
    }
    /// <summary>
    /// Flag only: an assigned SuitID = 0 reports true.
    /// </summary>
    public bool SuitIDSpecified
    {
      get
      {
        var val = this.SuitID;
        return this.SuitIDHasVal;
      }
    }

  }
}
