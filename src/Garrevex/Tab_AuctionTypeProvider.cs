/*
 * Binds Tab_AuctionType rows to the generic DataInstance base, adding no members.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Garrevex
{
    public class Tab_AuctionTypeProvider : DataInstance<Tab_AuctionType>
    {
    }
}
