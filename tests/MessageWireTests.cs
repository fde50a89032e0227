/*
 * Checks that CG_AbandonShenShouItem survives a protobuf-net round trip. Setting ItemGuid, even to
 * zero, marks it specified, so it is written and read back; a message with nothing set writes
 * nothing and reads back unspecified.
 */
using System.IO;
using Garrevex;
using ProtoBuf;
using Xunit;

public class MessageWireTests
{
    [Fact]
    public void CgMessageRoundTripsWithItsSpecifiedFlags()
    {
        var ask = new CG_AbandonShenShouItem { ItemGuid = 0 };
        // Zero is the field's default, yet assigning it still raises the specified flag.
        Assert.True(ask.ItemGuidSpecified);

        var stream = new MemoryStream();
        Serializer.Serialize(stream, ask);
        Assert.True(stream.Length > 0);
        stream.Position = 0;
        var back = Serializer.Deserialize<CG_AbandonShenShouItem>(stream);
        Assert.True(back.ItemGuidSpecified);
        Assert.Equal(0L, back.ItemGuid);

        stream = new MemoryStream();
        Serializer.Serialize(stream, new CG_AbandonShenShouItem { ItemGuid = 1234567890123L });
        stream.Position = 0;
        Assert.Equal(1234567890123L, Serializer.Deserialize<CG_AbandonShenShouItem>(stream).ItemGuid);
        Assert.Equal((ushort)773, ((MessageAttribute)System.Attribute.GetCustomAttribute(typeof(CG_AbandonShenShouItem), typeof(MessageAttribute))).Opcode);
    }

    [Fact]
    public void UnsetFieldStaysUnspecifiedAfterReading()
    {
        var stream = new MemoryStream();
        Serializer.Serialize(stream, new CG_AbandonShenShouItem());
        // With no field specified the message serializes to zero bytes, so the reader has nothing
        // to mark as specified.
        Assert.Equal(0, stream.Length);
        stream.Position = 0;
        Assert.False(Serializer.Deserialize<CG_AbandonShenShouItem>(stream).ItemGuidSpecified);
    }
}
