/*
 * Carries an optional int Seat, a required int RetType and two int lists, ItemIDList and
 * ItemCountList, as protobuf fields 1 to 4 under message number 1227.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::ProtoBuf;

namespace Garrevex
{
    [Message(1227)]
    [ProtoContract]
    public class GC_MondayLuckDrawRoll_Ret
    {
        private bool SeatHasVal = false;
        public int _Seat = default(int);
        /// <summary>
        /// Seat is the only field here marked IsRequired = false. SeatSpecified reads false until
        /// the Seat setter runs.
        /// </summary>
        [ProtoMember(1, IsRequired = false)]
        public int Seat
        {
            get => _Seat;
            set { _Seat = value; SeatHasVal = true; }
        }
        public bool SeatSpecified
        {
            get => SeatHasVal;
        }

        private bool RetTypeHasVal = false;
        public int _RetType = default(int);
        [ProtoMember(2, IsRequired = true)]
        public int RetType
        {
            get => _RetType;
            set { _RetType = value; RetTypeHasVal = true; }
        }
        public bool RetTypeSpecified
        {
            get => RetTypeHasVal;
        }

        /// <summary>
        /// Starts empty, and nothing here ties its length to ItemCountList.
        /// </summary>
        [ProtoMember(3)]
        public List<int> ItemIDList = new List<int>();

        [ProtoMember(4)]
        public List<int> ItemCountList = new List<int>();
    }
}
