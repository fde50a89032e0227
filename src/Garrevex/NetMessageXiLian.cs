/*
 * Defines the protobuf-net contracts for XiLian. CG_OpenEquipXiLian_Ask and GC_OpenEquipXiLian_Ret
 * exchange an OpenPoint. CG_XiLianAttr_Ask sends a Component, an nIndex list and a XiLianType, and
 * GC_XiLianAttr_Ret answers with two lists. CG_OpenXiLianAttr_Ask names a Component, and
 * GC_OpenXiLianAttr_Ret echoes it with an Index. CG_LockXiLianAttr_Ask sends a Component, an Index
 * and an IsLock bool. All three GC_ classes carry a RetType int whose values are not defined here.
 * Scalars follow the setter-plus-HasVal pattern, and lists start empty.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Garrevex
{
    [Message(680), ProtoContract]
    public class GC_OpenEquipXiLian_Ret
    {
        /// <summary>
        /// RetType is a plain int; no enum in this file constrains its range.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int RetType { get { return _RetType; } set { _RetType = value; RetTypeHasVal = true; } }
        public int _RetType = default(int);
        public bool RetTypeSpecified { get { var f = RetType; return RetTypeHasVal; } }
        private bool RetTypeHasVal;

        /// <summary>
        /// OpenPoint uses the same tag 2 here that CG_OpenEquipXiLian_Ask uses for tag 1.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public int OpenPoint { get { return _OpenPoint; } set { _OpenPoint = value; OpenPointHasVal = true; } }
        public int _OpenPoint = default(int);
        public bool OpenPointSpecified { get { var f = OpenPoint; return OpenPointHasVal; } }
        private bool OpenPointHasVal;
    }

    [Message(681), ProtoContract]
    public class CG_OpenEquipXiLian_Ask
    {
        [ProtoMember(1, IsRequired = true)]
        public int OpenPoint { get { return _OpenPoint; } set { _OpenPoint = value; OpenPointHasVal = true; } }
        public int _OpenPoint = default(int);
        public bool OpenPointSpecified { get { var f = OpenPoint; return OpenPointHasVal; } }
        private bool OpenPointHasVal;
    }

    [Message(682), ProtoContract]
    public class GC_XiLianAttr_Ret
    {
        /// <summary>
        /// In this reply Component is marked IsRequired = false, while CG_XiLianAttr_Ask marks it
        /// required. ComponentSpecified is the way to tell whether the reply carried it.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int RetType { get { return _RetType; } set { _RetType = value; RetTypeHasVal = true; } }
        public int _RetType = default(int);
        public bool RetTypeSpecified { get { var f = RetType; return RetTypeHasVal; } }
        private bool RetTypeHasVal;

        [ProtoMember(2, IsRequired = false)]
        public int Component { get { return _Component; } set { _Component = value; ComponentHasVal = true; } }
        public int _Component = default(int);
        public bool ComponentSpecified { get { var f = Component; return ComponentHasVal; } }
        private bool ComponentHasVal;

        /// <summary>
        /// AttrAndValueList holds longs and IndexList holds ints. Both start empty, and the
        /// contract does not tie their lengths together.
        /// </summary>
        [ProtoMember(3)]
        public List<long> AttrAndValueList = new List<long>();

        [ProtoMember(4)]
        public List<int> IndexList = new List<int>();

    }

    [Message(683), ProtoContract]
    public class CG_XiLianAttr_Ask
    {
        [ProtoMember(1, IsRequired = true)]
        public int Component { get { return _Component; } set { _Component = value; ComponentHasVal = true; } }
        public int _Component = default(int);
        public bool ComponentSpecified { get { var f = Component; return ComponentHasVal; } }
        private bool ComponentHasVal;

        /// <summary>
        /// nIndex has no Specified flag. Sending no indices means leaving the list empty.
        /// </summary>
        [ProtoMember(2)]
        public List<int> nIndex = new List<int>();

        /// <summary>
        /// XiLianType is tag 3, declared after the tag 2 list, and is required.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public int XiLianType { get { return _XiLianType; } set { _XiLianType = value; XiLianTypeHasVal = true; } }
        public int _XiLianType = default(int);
        public bool XiLianTypeSpecified { get { var f = XiLianType; return XiLianTypeHasVal; } }
        private bool XiLianTypeHasVal;
    }

    [Message(684), ProtoContract]
    public class GC_OpenXiLianAttr_Ret
    {
        /// <summary>
        /// This reply repeats Component and adds a single Index, unlike GC_XiLianAttr_Ret, which
        /// carries lists.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int RetType { get { return _RetType; } set { _RetType = value; RetTypeHasVal = true; } }
        public int _RetType = default(int);
        public bool RetTypeSpecified { get { var f = RetType; return RetTypeHasVal; } }
        private bool RetTypeHasVal;

        [ProtoMember(2, IsRequired = true)]
        public int Component { get { return _Component; } set { _Component = value; ComponentHasVal = true; } }
        public int _Component = default(int);
        public bool ComponentSpecified { get { var f = Component; return ComponentHasVal; } }
        private bool ComponentHasVal;

        [ProtoMember(3, IsRequired = true)]
        public int Index { get { return _Index; } set { _Index = value; IndexHasVal = true; } }
        public int _Index = default(int);
        public bool IndexSpecified { get { var f = Index; return IndexHasVal; } }
        private bool IndexHasVal;
    }

    [Message(685), ProtoContract]
    public class CG_OpenXiLianAttr_Ask
    {
        /// <summary>
        /// Only Component is sent; no index is included in this request.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int Component { get { return _Component; } set { _Component = value; ComponentHasVal = true; } }
        public int _Component = default(int);
        public bool ComponentSpecified { get { var f = Component; return ComponentHasVal; } }
        private bool ComponentHasVal;
    }

    [Message(686), ProtoContract]
    public class CG_LockXiLianAttr_Ask
    {
        /// <summary>
        /// Component and Index together pick the entry, and IsLock gives its new state.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int Component { get { return _Component; } set { _Component = value; ComponentHasVal = true; } }
        public int _Component = default(int);
        public bool ComponentSpecified { get { var f = Component; return ComponentHasVal; } }
        private bool ComponentHasVal;

        [ProtoMember(2, IsRequired = true)]
        public int Index { get { return _Index; } set { _Index = value; IndexHasVal = true; } }
        public int _Index = default(int);
        public bool IndexSpecified { get { var f = Index; return IndexHasVal; } }
        private bool IndexHasVal;

        /// <summary>
        /// IsLock = false through the setter still marks IsLockSpecified true, so an explicit false
        /// can be told apart from an unset one.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public bool IsLock { get { return _IsLock; } set { _IsLock = value; IsLockHasVal = true; } }
        public bool _IsLock = default(bool);
        public bool IsLockSpecified { get { var f = IsLock; return IsLockHasVal; } }
        private bool IsLockHasVal;
    }
}
