/*
 * Answers a handshake with the two 64-bit ids and an integer result. All three are required, so
 * zero values are still written.
 */
using System;
using ProtoBuf;

namespace com.ElraTra.pushserver.protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"HandshakeResponseMessage")]
    public partial class HandshakeResponseMessage : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Same tag and encoding as sdId in the request, so both messages agree on field 1.
        /// </summary>
        private long _sdId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"sdId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long sdId
        {
            get { return _sdId; }
            set { _sdId = value; }
        }
        private long _nodeId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nodeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nodeId
        {
            get { return _nodeId; }
            set { _nodeId = value; }
        }
        /// <summary>
        /// Tag 3 here, while the request uses tag 3 for appNodeUrls. Each message's tags are
        /// independent of the other's.
        /// </summary>
        private int _result;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
