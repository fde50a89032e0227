/// <summary>
/// Bit flag helpers. Bit n of an integer is (value >> n) & 1; bit n of a byte array is bit n % 8
/// of byte n / 8 (lowest bit first). An index outside the value or array reads as false and a
/// write there is ignored. GetBitFlag also serves as an extension (flags.GetBitFlag(n)).
/// </summary>
public static class BitOperator
{
    public static bool GetBitFlag(this int value, int index)
    {
        if (index < 0 || index >= 32)
        {
            return false;
        }
        return ((value >> index) & 1) != 0;
    }

    public static bool GetBitFlag(this uint value, int index)
    {
        return GetBitFlag((int)value, index);
    }

    public static bool GetBitFlag(this long value, int index)
    {
        if (index < 0 || index >= 64)
        {
            return false;
        }
        return ((value >> index) & 1L) != 0;
    }

    public static bool GetBitFlag(this byte[] flags, int index)
    {
        if (flags == null || index < 0 || (index >> 3) >= flags.Length)
        {
            return false;
        }
        return (flags[index >> 3] & (1 << (index & 7))) != 0;
    }

    public static bool GetBitFlag(this byte[] flags, uint index)
    {
        if (index > int.MaxValue)
        {
            return false;
        }
        return GetBitFlag(flags, (int)index);
    }

    public static int SetBitFlag(int value, int index, bool set)
    {
        if (index < 0 || index >= 32)
        {
            return value;
        }
        return set ? (value | (1 << index)) : (value & ~(1 << index));
    }

    public static long SetBitFlag(long value, int index, bool set)
    {
        if (index < 0 || index >= 64)
        {
            return value;
        }
        return set ? (value | (1L << index)) : (value & ~(1L << index));
    }

    public static void SetBitFlag(byte[] flags, int index, bool set)
    {
        if (flags == null || index < 0 || (index >> 3) >= flags.Length)
        {
            return;
        }
        if (set)
        {
            flags[index >> 3] |= (byte)(1 << (index & 7));
        }
        else
        {
            flags[index >> 3] &= (byte)~(1 << (index & 7));
        }
    }
}
