/*
 * The handler accepts the message and does nothing with it.
 */
using Garrevex;
using UnityEngine;
public class GC_BloodLongHunShow_RetHandler
{
    public static void Execute(object msg)
    {
    }
}
