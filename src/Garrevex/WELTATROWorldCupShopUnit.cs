/*
 * Pairs an int ShopId with an int BuyCount under tags 1 and 2, and serves as the element type of
 * WELTATROWorldCupUserData.ShopList.
 */
using ProtoBuf;

namespace Garrevex
{
    // 世界杯商店信息(1990)
    [Message(1990)]
    [ProtoContract]
    public class WELTATROWorldCupShopUnit
    {
        private bool ShopIdHasVal = false;
        public int _ShopId = default(int);
        [ProtoMember(1, IsRequired = true)]
        public int ShopId
        {
            get{ return _ShopId;}
            set { _ShopId = value;ShopIdHasVal = true; }
        }
        public bool ShopIdSpecified
        {
            get { int _v = ShopId; return ShopIdHasVal; }

        }
        private bool BuyCountHasVal = false;
        /// <summary>
        /// BuyCount starts at 0 with its flag false; setting it, even to 0, makes BuyCountSpecified
        /// true.
        /// </summary>
        public int _BuyCount = default(int);
        [ProtoMember(2, IsRequired = true)]
        public int BuyCount
        {
            get{ return _BuyCount;}
            set { _BuyCount = value;BuyCountHasVal = true; }
        }
        public bool BuyCountSpecified
        {
            get { int _v = BuyCount; return BuyCountHasVal; }

        }
    }
}
