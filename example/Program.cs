/*
 * Builds a message from the command line, encodes it with GameProtocolSerializer, prints the bytes
 * as spaced hex, then decodes them and prints each field. Arguments after the fourth become the
 * args entries, and int.Parse throws on a non-numeric packetCnt.
 */
using System;
using System.IO;
using System.Linq;
using GameProtocolNet;

if (args.Length < 4) {
    Console.Error.WriteLine("usage: dotnet run --project example -- <result> <callMethod> <callBackPath> <packetCnt> [arg ...]");
    return 1;
}
var model = new GameProtocolSerializer();
var message = new GameProtocol { result = args[0], callMethod = args[1], callBackPath = args[2], packetCnt = int.Parse(args[3]) };
message.args.AddRange(args.Skip(4));

var stream = new MemoryStream();
model.Serialize(stream, message);
Console.WriteLine(BitConverter.ToString(stream.ToArray()).Replace("-", " "));

// Serialize leaves the position at the end, so the stream must be rewound before it can be
// decoded.
stream.Position = 0;
var decoded = (GameProtocol)model.Deserialize(stream, null, typeof(GameProtocol));
Console.WriteLine("result: " + decoded.result);
Console.WriteLine("callMethod: " + decoded.callMethod);
Console.WriteLine("callBackPath: " + decoded.callBackPath);
Console.WriteLine("packetCnt: " + decoded.packetCnt);
for (int i = 0; i < decoded.args.Count; i++) Console.WriteLine("args[" + i + "]: " + decoded.args[i]);
return 0;
