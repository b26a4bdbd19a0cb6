/*
 * Reads and writes GameProtocolNet.GameProtocol objects in the protobuf wire format as a
 * TypeModel. GetKeyImpl maps a type to a key, and Serialize and Deserialize pass key 0 to Write or
 * Read. Write emits string fields 1–3, the integer field 4 and the repeated string field 5,
 * skipping default values. Read fills an object from field headers in any order. Unknown fields
 * are kept as extension data so they survive a round trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed class GameProtocolSerializer : TypeModel {
    /// <summary>
    /// A type's index in this array is its key, so GameProtocol is key 0, the only key Serialize
    /// and Deserialize handle.
    /// </summary>
    private readonly static Type[] knownTypes = new Type[]{typeof(GameProtocolNet.GameProtocol)};

    private static void Write(GameProtocolNet.GameProtocol obj, ProtoWriter dest) {
        // Only the exact type passes; a subclass instance throws instead of being written with
        // just the base fields.
        if(obj.GetType() != typeof(GameProtocolNet.GameProtocol)) ThrowUnexpectedSubtype(typeof(GameProtocolNet.GameProtocol), obj.GetType());
        string val;
        // Null and empty strings are both left out, so on read the field keeps whatever value the
        // constructor gave it.
        val = obj.result; if(val != null && val != "") { ProtoWriter.WriteFieldHeader(1, WireType.String, dest); ProtoWriter.WriteString(val, dest); }
        val = obj.callMethod; if(val != null && val != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, dest); ProtoWriter.WriteString(val, dest); }
        val = obj.callBackPath; if(val != null && val != "") { ProtoWriter.WriteFieldHeader(3, WireType.String, dest); ProtoWriter.WriteString(val, dest); }
        int i32 = obj.packetCnt;
        // Zero is omitted, so Read never assigns packetCnt when the value was zero.
        if(i32 != 0) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest); ProtoWriter.WriteInt32(i32, dest); }
        List<string> list = obj.args;
        if(list != null) {
            foreach (string item in list) {
                // Each element gets its own header and is not packed; an empty list writes
                // nothing, just like a null list.
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest); ProtoWriter.WriteString(item, dest);
            }
        }
        // Writes back the unknown fields that Read stored on the object.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static GameProtocolNet.GameProtocol Read(GameProtocolNet.GameProtocol obj, ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
                case 1: {
                    // The object is created on the first field seen, and a passed-in obj is filled
                    // in place; NoteObject registers it with the reader.
                    if (obj == null) { obj = new GameProtocolNet.GameProtocol(); ProtoReader.NoteObject(obj, source); }
                    string val;
                    val = source.ReadString(); if(val != null) obj.result = val;
                    break;
                }
                case 2: {
                    if (obj == null) { obj = new GameProtocolNet.GameProtocol(); ProtoReader.NoteObject(obj, source); }
                    string val;
                    val = source.ReadString(); if(val != null) obj.callMethod = val;
                    break;
                }
                case 3: {
                    if (obj == null) { obj = new GameProtocolNet.GameProtocol(); ProtoReader.NoteObject(obj, source); }
                    string val;
                    val = source.ReadString(); if(val != null) obj.callBackPath = val;
                    break;
                }
                case 4: {
                    if (obj == null) { obj = new GameProtocolNet.GameProtocol(); ProtoReader.NoteObject(obj, source); }
                    obj.packetCnt = source.ReadInt32();
                    break;
                }
                case 5: {
                    if (obj == null) { obj = new GameProtocolNet.GameProtocol(); ProtoReader.NoteObject(obj, source); }
                    List<string> list = obj.args;
                    if(list == null) { list = new List<string>(); }
                    int fieldNumber = source.FieldNumber;
                    // Consecutive entries with this field number are read in one loop;
                    // TryReadFieldHeader moves on only when the next header matches.
                    do {
                        list.Add(source.ReadString());
                    } while (source.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default: {
                    if (obj == null) { obj = new GameProtocolNet.GameProtocol(); ProtoReader.NoteObject(obj, source); }
                    source.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null) { obj = new GameProtocolNet.GameProtocol(); ProtoReader.NoteObject(obj, source); }
        return obj;
    }
    protected override int GetKeyImpl(Type type) {
        // Any type other than GameProtocol gives -1.
        return Array.IndexOf(knownTypes, type);
    }
    protected override void Serialize(int key, object value, ProtoWriter dest) {
        switch (key) {
            case 0: Write((GameProtocolNet.GameProtocol)value, dest); break;
            // Any key but 0 writes nothing.
            default: break;
        }
    }
    protected override object Deserialize(int key, object value, ProtoReader source) {
        switch (key) {
            case 0: return Read((GameProtocolNet.GameProtocol)value, source);
            // Any key but 0 yields null.
            default: return null;
        }
    }

}
