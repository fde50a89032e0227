using System;

/// <summary>
/// Marks a protocol message class with its wire id, the ushort that goes in front of its protobuf
/// body in each frame and by which the receiving side picks the class.
/// </summary>
[AttributeUsage(AttributeTargets.Class, Inherited = false)]
public class MessageAttribute : Attribute
{
    public ushort Opcode { get; private set; }

    public MessageAttribute(ushort opcode)
    {
        Opcode = opcode;
    }
}
