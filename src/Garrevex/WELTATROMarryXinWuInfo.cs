/*
 * Holds three int fields and one bool under tags 1 to 4 for a single record, each property backed
 * by a public field and a private HasVal flag. The setter stores the value and raises the flag,
 * and the Specified getter returns that flag. It therefore reports whether a set happened rather
 * than whether the value is non-zero.
 */
using ProtoBuf;

namespace Garrevex
{
    // 姻缘心悟信息(2002)
    [Message(2002)]
    [ProtoContract]
    public class WELTATROMarryXinWuInfo
    {
        private bool XinWuLevelHasVal = false;
        public int _XinWuLevel = default(int);
        [ProtoMember(1, IsRequired = true)]
        public int XinWuLevel
        {
            get{ return _XinWuLevel;}
            set { _XinWuLevel = value;XinWuLevelHasVal = true; }
        }
        public bool XinWuLevelSpecified
        {
            get { int _v = XinWuLevel; return XinWuLevelHasVal; }

        }
        private bool XinWuExpHasVal = false;
        public int _XinWuExp = default(int);
        [ProtoMember(2, IsRequired = true)]
        public int XinWuExp
        {
            get{ return _XinWuExp;}
            set { _XinWuExp = value;XinWuExpHasVal = true; }
        }
        public bool XinWuExpSpecified
        {
            get { int _v = XinWuExp; return XinWuExpHasVal; }

        }
        private bool XinWuStatusHasVal = false;
        /// <summary>
        /// For this bool, XinWuStatusSpecified is the only way to tell a false that was set from
        /// one left untouched.
        /// </summary>
        public bool _XinWuStatus = default(bool);
        [ProtoMember(3, IsRequired = true)]
        public bool XinWuStatus
        {
            get{ return _XinWuStatus;}
            set { _XinWuStatus = value;XinWuStatusHasVal = true; }
        }
        public bool XinWuStatusSpecified
        {
            get { bool _v = XinWuStatus; return XinWuStatusHasVal; }

        }
        private bool XinWuStepLevelHasVal = false;
        /// <summary>
        /// Writing _XinWuStepLevel directly changes the value without making
        /// XinWuStepLevelSpecified true.
        /// </summary>
        public int _XinWuStepLevel = default(int);
        [ProtoMember(4, IsRequired = true)]
        public int XinWuStepLevel
        {
            get{ return _XinWuStepLevel;}
            set { _XinWuStepLevel = value;XinWuStepLevelHasVal = true; }
        }
        public bool XinWuStepLevelSpecified
        {
            get { int _v = XinWuStepLevel; return XinWuStepLevelHasVal; }

        }
    }
}
