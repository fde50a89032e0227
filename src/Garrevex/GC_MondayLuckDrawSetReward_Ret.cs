/*
 * Carries three ints, specialItemId, firstItemId1 and firstItemId2, as required protobuf fields 1
 * to 3 under message number 1225. Each keeps its own HasVal flag, raised only through its
 * property, so the Specified properties may disagree with each other.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::ProtoBuf;

namespace Garrevex
{
    [Message(1225)]
    [ProtoContract]
    public class GC_MondayLuckDrawSetReward_Ret
    {
        private bool specialItemIdHasVal = false;
        public int _specialItemId = default(int);
        [ProtoMember(1, IsRequired = true)]
        public int specialItemId
        {
            get => _specialItemId;
            set { _specialItemId = value; specialItemIdHasVal = true; }
        }
        public bool specialItemIdSpecified
        {
            get => specialItemIdHasVal;
        }

        private bool firstItemId1HasVal = false;
        public int _firstItemId1 = default(int);
        /// <summary>
        /// A direct write to _firstItemId1 changes the value but leaves firstItemId1Specified
        /// false. Only this setter records the assignment.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public int firstItemId1
        {
            get => _firstItemId1;
            set { _firstItemId1 = value; firstItemId1HasVal = true; }
        }
        public bool firstItemId1Specified
        {
            get => firstItemId1HasVal;
        }

        private bool firstItemId2HasVal = false;
        public int _firstItemId2 = default(int);
        /// <summary>
        /// Setting firstItemId2 to 0 still makes firstItemId2Specified read true.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public int firstItemId2
        {
            get => _firstItemId2;
            set { _firstItemId2 = value; firstItemId2HasVal = true; }
        }
        public bool firstItemId2Specified
        {
            get => firstItemId2HasVal;
        }
    }
}
