/*
 * Mixes optional and required members. SectionId and MovStatu are optional ints under tags 1 and
 * 3, FirstMov is a required bool under tag 4, and RewList is a repeated int list under tag 2. Each
 * scalar tracks with a private flag whether its setter has run, and its Specified property returns
 * that flag.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Garrevex
{
    [MessageAttribute(2028)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROInheritData
    {
        private bool SectionIdHasVal;
        public int _SectionId;
        private bool MovStatuHasVal;
        public int _MovStatu;
        private bool FirstMovHasVal;
        public bool _FirstMov;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int SectionId
        {
            get { return _SectionId; }
            set
            {
                _SectionId = value;
                SectionIdHasVal = true;
            }
        }
        public bool SectionIdSpecified { get { var dummy = SectionId; return SectionIdHasVal; } }

        [global::ProtoBuf.ProtoMember(2)]
        public List<int> RewList = new List<int>();

        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public int MovStatu
        {
            get { return _MovStatu; }
            set
            {
                _MovStatu = value;
                MovStatuHasVal = true;
            }
        }
        public bool MovStatuSpecified { get { var dummy = MovStatu; return MovStatuHasVal; } }

        /// <summary>
        /// Unlike the two optional ints, this bool is required, so false is written out rather than
        /// left to the reader's default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public bool FirstMov
        {
            get { return _FirstMov; }
            set
            {
                _FirstMov = value;
                FirstMovHasVal = true;
            }
        }
        public bool FirstMovSpecified { get { bool dummy = FirstMov; return FirstMovHasVal; } }

    }
}
