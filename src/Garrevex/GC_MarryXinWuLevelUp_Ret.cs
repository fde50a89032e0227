/*
 * Defines protobuf-net message 1323, returning XinWuLevel, XinWuExp and XinWuStepLevel as required
 * ints at tags 1 to 3, XinWuStatus as a required bool at tag 4 and IsQuick as an optional bool at
 * tag 5. Every property shares one pattern: its setter stores the value in a public field and
 * raises a private flag, and its Specified property reports that flag to protobuf-net.
 */
using ProtoBuf;
using System;

namespace Garrevex
{
    [MessageAttribute((UInt16)1323)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_MarryXinWuLevelUp_Ret
    {
        /// <summary>
        /// All five flags begin false; an object initializer raises them, because initializers call
        /// the setters.
        /// </summary>
        private bool XinWuLevelHasVal;
        public int _XinWuLevel;
        private bool XinWuExpHasVal;
        public int _XinWuExp;
        private bool XinWuStepLevelHasVal;
        public int _XinWuStepLevel;
        private bool XinWuStatusHasVal;
        public bool _XinWuStatus;
        private bool IsQuickHasVal;
        public bool _IsQuick;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int XinWuLevel
        {
            get { return _XinWuLevel; }
            set
            {
                _XinWuLevel = value;
                XinWuLevelHasVal = true;
            }
        }
        public bool XinWuLevelSpecified => this.XinWuLevel.ToString() != null && XinWuLevelHasVal;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int XinWuExp
        {
            get { return _XinWuExp; }
            set
            {
                _XinWuExp = value;
                XinWuExpHasVal = true;
            }
        }
        public bool XinWuExpSpecified => this.XinWuExp.ToString() != null && XinWuExpHasVal;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int XinWuStepLevel
        {
            get { return _XinWuStepLevel; }
            set
            {
                _XinWuStepLevel = value;
                XinWuStepLevelHasVal = true;
            }
        }
        public bool XinWuStepLevelSpecified => this.XinWuStepLevel.ToString() != null && XinWuStepLevelHasVal;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public bool XinWuStatus
        {
            get { return _XinWuStatus; }
            set
            {
                _XinWuStatus = value;
                XinWuStatusHasVal = true;
            }
        }
        public bool XinWuStatusSpecified => this.XinWuStatus.ToString() != null && XinWuStatusHasVal;
        /// <summary>
        /// IsQuick also appears at tag 2 of CG_MarryXinWuLevelUp_Ask, but this class copies nothing
        /// from that message, so it must be assigned here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
        public bool IsQuick
        {
            get { return _IsQuick; }
            set
            {
                _IsQuick = value;
                IsQuickHasVal = true;
            }
        }
        public bool IsQuickSpecified => this.IsQuick.ToString() != null && IsQuickHasVal;
    }
}
