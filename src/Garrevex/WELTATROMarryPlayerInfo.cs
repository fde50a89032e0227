/*
 * Describes one player by a long Guid, a string Name and two int fields under tags 1 to 4, each
 * tracked by a flag that only its setter raises. It is the element type of the lists and single
 * entries in WELTATROMarryInfo.
 */
using System;
using ProtoBuf;

namespace Garrevex
{
    // 姻缘玩家(2000)
    [Message(2000)]
    [ProtoContract]
    public class WELTATROMarryPlayerInfo
    {
        private bool GuidHasVal = false;
        public long _Guid = default(long);
        [ProtoMember(1, IsRequired = true)]
        public long Guid
        {
            get{ return _Guid;}
            set { _Guid = value;GuidHasVal = true; }
        }
        public bool GuidSpecified
        {
            get { long _v = Guid; return GuidHasVal; }

        }
        private bool NameHasVal = false;
        /// <summary>
        /// Starts null, so NameSpecified is false on a new instance.
        /// </summary>
        public string _Name = default(string);
        [ProtoMember(2, IsRequired = true)]
        public string Name
        {
            get{ return _Name;}
            set { _Name = value;NameHasVal = true; }
        }
        public bool NameSpecified
        {
            // Name is the only reference-typed field here, so its getter also checks for null:
            // after Name = null the result is false even though NameHasVal is true.
            get { string _v = Name; return _v != null && NameHasVal; }

        }
        private bool MenPaiHasVal = false;
        public int _MenPai = default(int);
        [ProtoMember(3, IsRequired = true)]
        public int MenPai
        {
            get{ return _MenPai;}
            set { _MenPai = value;MenPaiHasVal = true; }
        }
        public bool MenPaiSpecified
        {
            get { int _v = MenPai; return MenPaiHasVal; }

        }
        private bool SexHasVal = false;
        public int _Sex = default(int);
        [ProtoMember(4, IsRequired = true)]
        public int Sex
        {
            get{ return _Sex;}
            set { _Sex = value;SexHasVal = true; }
        }
        public bool SexSpecified
        {
            get { int _v = Sex; return SexHasVal; }

        }
    }
}
