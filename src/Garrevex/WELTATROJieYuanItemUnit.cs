/*
 * Describes one item by an int Id, a long Guid and a bool IsNew under tags 1 to 3. Each is tracked
 * by a flag that only its property setter raises.
 */
using System;
using ProtoBuf;

namespace Garrevex
{
    // 结缘物品(2004)
    [Message(2004)]
    [ProtoContract]
    public class WELTATROJieYuanItemUnit
    {
        private bool IdHasVal = false;
        public int _Id = default(int);
        [ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get{ return _Id;}
            set { _Id = value;IdHasVal = true; }
        }
        public bool IdSpecified
        {
            get { int _v = Id; return IdHasVal; }

        }
        private bool GuidHasVal = false;
        /// <summary>
        /// Guid is a 64-bit long, unlike the 32-bit Id beside it.
        /// </summary>
        public long _Guid = default(long);
        [ProtoMember(2, IsRequired = true)]
        public long Guid
        {
            get{ return _Guid;}
            set { _Guid = value;GuidHasVal = true; }
        }
        public bool GuidSpecified
        {
            get { long _v = Guid; return GuidHasVal; }

        }
        private bool IsNewHasVal = false;
        public bool _IsNew = default(bool);
        [ProtoMember(3, IsRequired = true)]
        public bool IsNew
        {
            get{ return _IsNew;}
            // Setting IsNew to false through the property still marks it specified, so
            // IsNewSpecified distinguishes an explicit false from the default false of a fresh
            // object.
            set { _IsNew = value;IsNewHasVal = true; }
        }
        public bool IsNewSpecified
        {
            get { bool _v = IsNew; return IsNewHasVal; }

        }
    }
}
