/*
 * Describes one slot entry: a required int Index, an int HunJiangId and a bool IsActive under tags
 * 1 to 3, followed by a repeated list of nested item records under tag 4. The scalars use the same
 * pattern as the other records, with a HasVal flag raised by the setter and returned by the
 * Specified property. The nested list starts empty, so callers can add to it without a null check.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Garrevex
{
    /// <summary>
    /// Message id 2038. EquipList holds nested WELTATROHunJiangItemUnit entries.
    /// </summary>
    [MessageAttribute(2038)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROHunJiangShangZhenUnit
    {
        private bool IndexHasVal;
        public int _Index;
        private bool HunJiangIdHasVal;
        public int _HunJiangId;
        /// <summary>
        /// Setting IsActive to false still raises this flag, so IsActiveSpecified becomes true.
        /// </summary>
        private bool IsActiveHasVal;
        public bool _IsActive;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Index
        {
            get { return _Index; }
            set
            {
                _Index = value;
                IndexHasVal = true;
            }
        }
        public bool IndexSpecified { get { var dummy = Index; return IndexHasVal; } }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int HunJiangId
        {
            get { return _HunJiangId; }
            set
            {
                _HunJiangId = value;
                HunJiangIdHasVal = true;
            }
        }
        public bool HunJiangIdSpecified { get { var dummy = HunJiangId; return HunJiangIdHasVal; } }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public bool IsActive
        {
            get { return _IsActive; }
            set
            {
                _IsActive = value;
                IsActiveHasVal = true;
            }
        }
        public bool IsActiveSpecified { get { bool dummy = IsActive; return IsActiveHasVal; } }

        [global::ProtoBuf.ProtoMember(4)]
        public List<WELTATROHunJiangItemUnit> EquipList = new List<WELTATROHunJiangItemUnit>();

    }
}
