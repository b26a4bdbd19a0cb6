/*
 * Tests GameProtocolSerializer at the byte level: field order, omitted defaults, decoding fields
 * in any order, filling a supplied instance, round-tripping unknown fields and rejecting other
 * types. Encode and Decode run one shared serializer over memory streams.
 */
using System;
using System.IO;
using GameProtocolNet;
using Xunit;

public class GameProtocolSerializerTests {
    private static readonly GameProtocolSerializer model = new GameProtocolSerializer();

    private static byte[] Encode(object value) {
        var stream = new MemoryStream();
        model.Serialize(stream, value);
        return stream.ToArray();
    }
    private static GameProtocol Decode(byte[] bytes, GameProtocol into = null) {
        return (GameProtocol)model.Deserialize(new MemoryStream(bytes), into, typeof(GameProtocol));
    }

    [Fact]
    public void EncodeWritesSetFieldsInOrderAndOmitsDefaults() {
        var message = new GameProtocol { result = "ok", callMethod = "m", callBackPath = "cb", packetCnt = 7 };
        message.args.AddRange(new[] { "a", "", "b" });
        // Each tag byte is the field number shifted left three bits, combined with the wire type,
        // so 0x0A is field 1 length-prefixed and 0x20 is field 4 varint. Every arg gets its own
        // 0x2A, and an empty string is written with length 0.
        Assert.Equal(new byte[] { 0x0A, 2, (byte)'o', (byte)'k', 0x12, 1, (byte)'m', 0x1A, 2, (byte)'c', (byte)'b',
            0x20, 7, 0x2A, 1, (byte)'a', 0x2A, 0, 0x2A, 1, (byte)'b' }, Encode(message));

        // Empty strings, null and zero write nothing at all.
        Assert.Empty(Encode(new GameProtocol { result = "", callMethod = null, callBackPath = "", packetCnt = 0 }));
    }

    [Fact]
    public void DecodeTakesFieldsInAnyOrder() {
        // No 0x1A tag appears, so callBackPath stays null, and the split 0x2A entries still gather
        // in order.
        var message = Decode(new byte[] { 0x2A, 1, (byte)'a', 0x20, 7, 0x12, 1, (byte)'m', 0x2A, 1, (byte)'b', 0x0A, 1, (byte)'r' });
        Assert.Equal("r", message.result);
        Assert.Equal("m", message.callMethod);
        Assert.Null(message.callBackPath);
        Assert.Equal(7, message.packetCnt);
        Assert.Equal(new[] { "a", "b" }, message.args);
    }

    [Fact]
    public void DecodeFillsSuppliedInstanceAndEmptyInputGivesFreshObject() {
        var supplied = new GameProtocol { result = "r" };
        supplied.args.Add("x");
        // Fields missing from the input keep their values, and args are appended.
        Assert.Same(supplied, Decode(new byte[] { 0x2A, 1, (byte)'a' }, supplied));
        Assert.Equal("r", supplied.result);
        Assert.Equal(new[] { "x", "a" }, supplied.args);

        var empty = Decode(new byte[0]);
        Assert.NotNull(empty);
        Assert.Empty(empty.args);
    }

    [Fact]
    public void UnknownFieldsSurviveARoundTrip() {
        // Tag 0x30 is field 6 varint and 0x3A is field 7 length-prefixed, and both are written
        // back unchanged.
        var bytes = new byte[] { 0x0A, 1, (byte)'r', 0x30, 5, 0x3A, 1, (byte)'z' };
        Assert.Equal(bytes, Encode(Decode(bytes)));
    }

    private class Derived : GameProtocol { }

    [Fact]
    public void OtherTypesAreNotTaken() {
        Assert.True(model.CanSerializeContractType(typeof(GameProtocol)));
        // Only the exact type is taken, so a subclass is refused and encoding one throws.
        Assert.False(model.CanSerializeContractType(typeof(Derived)));
        Assert.Throws<InvalidOperationException>(() => Encode(new Derived()));
    }
}
