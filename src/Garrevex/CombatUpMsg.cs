/*
 * Two protobuf contracts, each tagged with a MessageType id: a request that carries an ID, and a
 * reply that returns an ID together with an int result. Each value lives in a public backing field
 * with a private flag that only the property setter raises, and the matching Specified property
 * returns that flag.
 */
using ProtoBuf;
namespace Garrevex
{
    [ProtoContract]
    [Message((ushort)MessageType.CG_COMBATUPGETATTRIBUTE_ASK)]
    public class CG_CombatUpGetAttribute_Ask
    {
        /// <summary>
        /// Raised by the ID setter and never cleared afterwards; writing _ID directly leaves
        /// IDSpecified false.
        /// </summary>
        private bool IDHasVal;
        public int _ID;

        [ProtoMember(1, IsRequired = true)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; IDHasVal = true; }
        }

        public bool IDSpecified
        {
            get { return IDHasVal; }
        }
    }

    [ProtoContract]
    [Message((ushort)MessageType.GC_COMBATUPGETATTRIBUTE_RET)]
    public class GC_CombatUpGetAttribute_Ret
    {
        private bool IDHasVal;
        public int _ID;

        [ProtoMember(1, IsRequired = true)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; IDHasVal = true; }
        }

        public bool IDSpecified
        {
            get { return IDHasVal; }
        }

        /// <summary>
        /// result uses wire tag 2. An instance where only ID was assigned reports resultSpecified
        /// false, even though _result reads 0.
        /// </summary>
        private bool resultHasVal;
        public int _result;

        [ProtoMember(2, IsRequired = true)]
        public int result
        {
            get { return _result; }
            set { _result = value; resultHasVal = true; }
        }

        public bool resultSpecified
        {
            get { return resultHasVal; }
        }
    }
}
