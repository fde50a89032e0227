/*
 * Declares protobuf-net contracts for auction trading, price history, a ZhenFa entry and
 * achievement progress, tagged with MessageAttribute ids 1879 to 1884. WELTATROAuction nests
 * WELTATROAuctionDealRecord entries, and WELTATROAuctionItemRecord nests
 * WELTATROTimeIntervalRecord entries; the other classes in this file stand alone. Every scalar
 * field follows one pattern: a public backing field, a private HasVal flag that only the property
 * setter raises, and a read-only Specified property that protobuf-net checks before writing the
 * field. A value stored only in the backing field is therefore left out of the serialized message.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace Garrevex
{
    /// <summary>
    /// The number in MessageAttribute identifies this message type and must not be shared with any
    /// other message. WELTATROAuction holds two repeated fields and has no presence flags. An empty list
    /// writes nothing, so an empty list and a missing field read back the same.
    /// </summary>
    [global::MessageAttribute((ushort)1879)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROAuction
    {
        /// <summary>
        /// Item guids are written as a repeated int64 under tag 1, in list order. The list starts
        /// empty rather than null, so callers can add to it without a null check, and decoded
        /// values are added to it when reading.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public global::System.Collections.Generic.List<long> CaredItemGuids = new global::System.Collections.Generic.List<long>();

        /// <summary>
        /// These are nested WELTATROAuctionDealRecord messages under tag 2. Changing this tag breaks
        /// messages already exchanged with the server.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public global::System.Collections.Generic.List<WELTATROAuctionDealRecord> DealRecord = new global::System.Collections.Generic.List<WELTATROAuctionDealRecord>();
    }
    /// <summary>
    /// A deal entry with nine scalar fields under tags 1 to 9, all marked IsRequired. On a newly
    /// constructed record every Specified property is false, so serializing it before any setter
    /// runs writes no fields.
    /// </summary>
    [global::MessageAttribute((ushort)1880)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROAuctionDealRecord
    {
        /// <summary>
        /// Raised only by the ItemGuid setter and never cleared. Once it is set, this class offers
        /// no way to mark the field absent again other than creating a new instance.
        /// </summary>
        private bool ItemGuidHasVal = false;
        /// <summary>
        /// Public but has no ProtoMember, so protobuf-net ignores it. Assigning it directly
        /// bypasses the flag: _ItemGuid = 42 on a new record leaves ItemGuidSpecified false, and 42
        /// is not written.
        /// </summary>
        public long _ItemGuid = default;
        /// <summary>
        /// IsRequired stops protobuf-net from treating 0 as a default to omit, so once
        /// ItemGuidSpecified is true an assigned 0 is written explicitly. While the flag is false,
        /// the field is skipped regardless of IsRequired.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public long ItemGuid
        {
            get => _ItemGuid;
            set
            {
                _ItemGuid = value;
                ItemGuidHasVal = true;
            }
        }
        /// <summary>
        /// Has no setter, so protobuf-net can only read it. Decoding assigns ItemGuid through its
        /// setter, which raises the flag, so a field present in received data reports true
        /// afterwards.
        /// </summary>
        public bool ItemGuidSpecified => ItemGuidHasVal;

        /// <summary>
        /// ItemId and each field after it repeat the ItemGuid pattern, each with its own flag, so
        /// any subset of the nine tags can be sent. For example, setting Count does not mark ItemId
        /// or Price as present.
        /// </summary>
        private bool ItemIdHasVal = false;
        public int _ItemId = default;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int ItemId
        {
            get => _ItemId;
            set
            {
                _ItemId = value;
                ItemIdHasVal = true;
            }
        }
        public bool ItemIdSpecified => ItemIdHasVal;

        private bool BeginTimeHasVal = false;
        public long _BeginTime = default;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public long BeginTime
        {
            get => _BeginTime;
            set
            {
                _BeginTime = value;
                BeginTimeHasVal = true;
            }
        }
        public bool BeginTimeSpecified => BeginTimeHasVal;

        /// <summary>
        /// Price here is an int, while WELTATROTimeIntervalRecord.Price is a long. Mixing the two can
        /// truncate values above int.MaxValue (2147483647).
        /// </summary>
        private bool PriceHasVal = false;
        public int _Price = default;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
        public int Price
        {
            get => _Price;
            set
            {
                _Price = value;
                PriceHasVal = true;
            }
        }
        public bool PriceSpecified => PriceHasVal;

        private bool StateHasVal = false;
        public int _State = default;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
        public int State
        {
            get => _State;
            set
            {
                _State = value;
                StateHasVal = true;
            }
        }
        public bool StateSpecified => StateHasVal;

        private bool CountHasVal = false;
        public int _Count = default;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true)]
        public int Count
        {
            get => _Count;
            set
            {
                _Count = value;
                CountHasVal = true;
            }
        }
        public bool CountSpecified => CountHasVal;

        private bool DealSysMsgTypeHasVal = false;
        public int _DealSysMsgType = default;
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true)]
        public int DealSysMsgType
        {
            get => _DealSysMsgType;
            set
            {
                _DealSysMsgType = value;
                DealSysMsgTypeHasVal = true;
            }
        }
        public bool DealSysMsgTypeSpecified => DealSysMsgTypeHasVal;

        private bool BuyerGuidHasVal = false;
        public long _BuyerGuid = default;
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = true)]
        public long BuyerGuid
        {
            get => _BuyerGuid;
            set
            {
                _BuyerGuid = value;
                BuyerGuidHasVal = true;
            }
        }
        public bool BuyerGuidSpecified => BuyerGuidHasVal;

        /// <summary>
        /// In this code StartCount under tag 9 and Count under tag 6 are unrelated. Neither setter
        /// reads or adjusts the other, so no relation between them is enforced.
        /// </summary>
        private bool StartCountHasVal = false;
        public int _StartCount = default;
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = true)]
        public int StartCount
        {
            get => _StartCount;
            set
            {
                _StartCount = value;
                StartCountHasVal = true;
            }
        }
        public bool StartCountSpecified => StartCountHasVal;
    }
    /// <summary>
    /// One item's price history, with one WELTATROTimeIntervalRecord per interval.
    /// </summary>
    [global::MessageAttribute((ushort)1881)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROAuctionItemRecord
    {
        private bool ItemIdHasVal = false;
        public int _ItemId = default;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int ItemId
        {
            get => _ItemId;
            set
            {
                _ItemId = value;
                ItemIdHasVal = true;
            }
        }
        public bool ItemIdSpecified => ItemIdHasVal;

        /// <summary>
        /// The list sits under tag 4. Tags 2 and 3 are not declared in this class, so data under
        /// them in received messages is skipped. A new member here must avoid tags 1 and 4.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4)]
        public global::System.Collections.Generic.List<WELTATROTimeIntervalRecord> TimeIntervalRecord = new global::System.Collections.Generic.List<WELTATROTimeIntervalRecord>();
    }
    /// <summary>
    /// One interval entry: Price under tag 1, Count under tag 2 and Time under tag 3, each written
    /// only after it is assigned through its setter.
    /// </summary>
    [global::MessageAttribute((ushort)1882)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROTimeIntervalRecord
    {
        /// <summary>
        /// Price is a long here, unlike the int Price in WELTATROAuctionDealRecord.
        /// </summary>
        private bool PriceHasVal = false;
        public long _Price = default;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public long Price
        {
            get => _Price;
            set
            {
                _Price = value;
                PriceHasVal = true;
            }
        }
        public bool PriceSpecified => PriceHasVal;

        private bool CountHasVal = false;
        public int _Count = default;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int Count
        {
            get => _Count;
            set
            {
                _Count = value;
                CountHasVal = true;
            }
        }
        public bool CountSpecified => CountHasVal;

        private bool TimeHasVal = false;
        public int _Time = default;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public int Time
        {
            get => _Time;
            set
            {
                _Time = value;
                TimeHasVal = true;
            }
        }
        public bool TimeSpecified => TimeHasVal;
    }
    /// <summary>
    /// WELTATROZhenFa uses the same presence pattern: only properties assigned through their setters are
    /// written.
    /// </summary>
    [global::MessageAttribute((ushort)1883)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROZhenFa
    {
        /// <summary>
        /// Id, Level and Exp keep separate flags. A ZhenFa built with only Level = 3 writes tag 2
        /// alone, and a reader sees Id and Exp as 0 with their Specified properties false.
        /// </summary>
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

        private bool LevelHasVal = false;
        public int _Level = default;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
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

        private bool ExpHasVal = false;
        public int _Exp = default;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public int Exp
        {
            get => _Exp;
            set
            {
                _Exp = value;
                ExpHasVal = true;
            }
        }
        public bool ExpSpecified => ExpHasVal;
    }
    /// <summary>
    /// An achievement entry with int Id and Status and long Progress and AchieveTime under tags 1
    /// to 4. Only fields assigned through their setters are written, so a message can carry, for
    /// example, Progress alone.
    /// </summary>
    [global::MessageAttribute((ushort)1884)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROAchievementUnitData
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

        private bool ProgressHasVal = false;
        public long _Progress = default;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public long Progress
        {
            get => _Progress;
            set
            {
                _Progress = value;
                ProgressHasVal = true;
            }
        }
        public bool ProgressSpecified => ProgressHasVal;

        private bool StatusHasVal = false;
        public int _Status = default;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public int Status
        {
            get => _Status;
            set
            {
                _Status = value;
                StatusHasVal = true;
            }
        }
        public bool StatusSpecified => StatusHasVal;

        private bool AchieveTimeHasVal = false;
        public long _AchieveTime = default;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
        public long AchieveTime
        {
            get => _AchieveTime;
            set
            {
                _AchieveTime = value;
                AchieveTimeHasVal = true;
            }
        }
        public bool AchieveTimeSpecified => AchieveTimeHasVal;
    }
}
