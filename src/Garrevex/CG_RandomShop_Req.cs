/*
 * Protobuf-net request with two integers, Type under tag 1 (IsRequired) and ShopId under tag 2
 * (not required), each paired with a private flag that its setter raises and a Specified property
 * that reads it back.
 */
using System;
using ProtoBuf;

namespace Garrevex
{
    [Message(119)]
    [ProtoContract]
    public class CG_RandomShop_Req
    {
        private bool TypeHasVal;
        public int _Type;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set
            {
                this._Type = value;
                TypeHasVal = true;
            }
        }
        public bool TypeSpecified
        {
            get
            {
                int _ = this.Type;
                return TypeHasVal;
            }
        }
        /// <summary>
        /// ShopIdHasVal is independent of TypeHasVal; a request can carry Type alone, in which case
        /// ShopIdSpecified is false and ShopId reads 0.
        /// </summary>
        private bool ShopIdHasVal;
        public int _ShopId;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int ShopId
        {
            get { return _ShopId; }
            set
            {
                this._ShopId = value;
                ShopIdHasVal = true;
            }
        }
        public bool ShopIdSpecified
        {
            get
            {
                int _ = this.ShopId;
                return ShopIdHasVal;
            }
        }
    }
}
