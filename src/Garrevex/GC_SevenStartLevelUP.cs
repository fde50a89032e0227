/*
 * Defines protobuf-net message 1301, wrapping an optional WELTATROSevenStartLevelUpData object,
 * LevelUpData, at tag 1; this is the same type that GC_ActiveSevenStart_Ask carries.
 */
using ProtoBuf;
using System;

namespace Garrevex
{
    [MessageAttribute((UInt16)1301)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_SevenStartLevelUP
    {
        private bool LevelUpDataHasVal;
        public WELTATROSevenStartLevelUpData _LevelUpData;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public WELTATROSevenStartLevelUpData LevelUpData
        {
            get { return _LevelUpData; }
            set
            {
                _LevelUpData = value;
                LevelUpDataHasVal = true;
            }
        }
        /// <summary>
        /// LevelUpData is written only when it has been assigned and is non-null.
        /// </summary>
        public bool LevelUpDataSpecified => this.LevelUpData != null && LevelUpDataHasVal;
    }
}
