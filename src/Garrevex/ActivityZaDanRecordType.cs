/*
 * Kinds of ZaDan record: Item is 0 and Total is 1.
 */
namespace Garrevex
{
    public enum ActivityZaDanRecordType
    {
        Item = 0,
        Total = 1,
    }
}
