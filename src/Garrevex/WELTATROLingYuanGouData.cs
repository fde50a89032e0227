using ProtoBuf;
using System.Collections.Generic;

namespace Garrevex
{
    /// <summary>
    /// Message id 2035. A wrapper holding only a list of WELTATROLingYuanGou entries.
    /// </summary>
    [MessageAttribute(2035)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROLingYuanGouData
    {
        [global::ProtoBuf.ProtoMember(1)]
        public List<WELTATROLingYuanGou> data = new List<WELTATROLingYuanGou>();

    }
}
