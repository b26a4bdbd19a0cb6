using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocolNet {
    public class GameProtocol : IExtensible {
        private IExtension extensionObject;

        public string result;
        public string callMethod;
        public string callBackPath;
        public int packetCnt;
        // Read adds the decoded arguments to this list and never stores a new one back.
        public List<string> args { get; } = new List<string>();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
