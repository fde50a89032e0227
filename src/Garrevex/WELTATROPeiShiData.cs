/*
 * Describes decoration state as message 1889, with the current head and chat ids under tags 1 and
 * 2 and owned entries of message 1890 under tag 3. Both classes keep each scalar behind a
 * setter-raised HasVal flag and a read-only Specified property, so a scalar is written only after
 * its property has been assigned. Nothing in this code checks that a current id appears in the
 * list.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace Garrevex
{
    using global::System;
    using global::ProtoBuf;

    /// <summary>
    /// WELTATROPeiShiData holds the current head and chat decoration Ids plus the list of owned entries.
    /// The two current Ids are sent independently of the list.
    /// </summary>
    [global::MessageAttribute((ushort)1889)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROPeiShiData
    {
        private bool CurHeadPeiShiIdHasVal = false;
        public int _CurHeadPeiShiId = default;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int CurHeadPeiShiId
        {
            get => _CurHeadPeiShiId;
            set
            {
                _CurHeadPeiShiId = value;
                CurHeadPeiShiIdHasVal = true;
            }
        }
        public bool CurHeadPeiShiIdSpecified => CurHeadPeiShiIdHasVal;
        /// <summary>
        /// The chat id is tracked separately from the head id, so setting CurHeadPeiShiId alone
        /// leaves tag 2 unwritten.
        /// </summary>
        private bool CurChatPeiShiIdHasVal = false;
        public int _CurChatPeiShiId = default;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int CurChatPeiShiId
        {
            get => _CurChatPeiShiId;
            set
            {
                _CurChatPeiShiId = value;
                CurChatPeiShiIdHasVal = true;
            }
        }
        public bool CurChatPeiShiIdSpecified => CurChatPeiShiIdHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(3)]
        public global::System.Collections.Generic.List<WELTATROPeiShiUnitData> PeiShiList = new global::System.Collections.Generic.List<WELTATROPeiShiUnitData>();
    }
    [global::MessageAttribute((ushort)1890)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROPeiShiUnitData
    {
        private bool IdHasVal = false;
        public int _Id = default;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Id
        {
            get => _Id;
            set
            {
                _Id = value;
                IdHasVal = true;
            }
        }
        public bool IdSpecified => IdHasVal;
        /// <summary>
        /// ExpireTime is a long, and this class fixes no unit or range for it. Any value, including
        /// 0 and negatives, passes through the setter unchanged.
        /// </summary>
        private bool ExpireTimeHasVal = false;
        public long _ExpireTime = default;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public long ExpireTime
        {
            get => _ExpireTime;
            set
            {
                _ExpireTime = value;
                ExpireTimeHasVal = true;
            }
        }
        public bool ExpireTimeSpecified => ExpireTimeHasVal;
        private bool LevelHasVal = false;
        public int _Level = default;
        /// <summary>
        /// Level is the only field here marked IsRequired = false. It still follows the same flag,
        /// so an entry built without assigning Level leaves tag 3 out.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
        public int Level
        {
            get => _Level;
            set
            {
                _Level = value;
                LevelHasVal = true;
            }
        }
        public bool LevelSpecified => LevelHasVal;
    }
}
