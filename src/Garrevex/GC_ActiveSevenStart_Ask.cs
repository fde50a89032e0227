/*
 * Defines protobuf-net message 1299, wrapping one optional WELTATROSevenStartLevelUpData object,
 * NewLevelUpData, at tag 1.
 */
using ProtoBuf;
using System;

namespace Garrevex
{
    [MessageAttribute((UInt16)1299)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ActiveSevenStart_Ask
    {
        private bool NewLevelUpDataHasVal;
        public WELTATROSevenStartLevelUpData _NewLevelUpData;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public WELTATROSevenStartLevelUpData NewLevelUpData
        {
            get { return _NewLevelUpData; }
            set
            {
                _NewLevelUpData = value;
                NewLevelUpDataHasVal = true;
            }
        }
        /// <summary>
        /// Needs both a setter call and a non-null value, so assigning null raises the flag but the
        /// member is still left out.
        /// </summary>
        public bool NewLevelUpDataSpecified => this.NewLevelUpData != null && NewLevelUpDataHasVal;
    }
}
