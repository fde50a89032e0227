/*
 * Pairs a property type with an index, and the constructor sets both.
 */
using UnityEngine;
using Garrevex;

public class ResItemData
{
    public EPropertyType type;
    public int index;
    public ResItemData(EPropertyType _type, int _index)
    {
        type = _type;
        index = _index;
    }
}
