/*
 * Declares the DataInstance type for Tab_SYHFestivalShopByStage rows, with no members of its own.
 */
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    public class Tab_SYHFestivalShopByStageProvider : DataInstance<Tab_SYHFestivalShopByStage>
    {
    }
}
