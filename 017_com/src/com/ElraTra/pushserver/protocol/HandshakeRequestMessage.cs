/*
 * Opens a handshake with two required 64-bit ids and two optional strings. The ids are written
 * even when they are zero, while appNodeUrls and sgServerUrls are skipped while they stay empty.
 * HandshakeResponseMessage carries the same two id fields plus a result.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.ElraTra.pushserver.protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"HandshakeRequestMessage")]
    public partial class HandshakeRequestMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net creates instances through a parameterless constructor by default. This one
        /// does nothing beyond the field initializers.
        /// </summary>
        public HandshakeRequestMessage() { }

        /// <summary>
        /// Required and written as a varint. Values from 0 to 127 take one byte, but a negative id
        /// takes ten.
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
        /// A single string, not a list. No splitting of its contents happens here, and an unset
        /// value stays "" and is not written.
        /// </summary>
        private string _appNodeUrls = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"appNodeUrls", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string appNodeUrls
        {
            get { return _appNodeUrls; }
            set { _appNodeUrls = value; }
        }
        /// <summary>
        /// Follows the same optional rule as appNodeUrls at the next tag, 4.
        /// </summary>
        private string _sgServerUrls = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"sgServerUrls", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string sgServerUrls
        {
            get { return _sgServerUrls; }
            set { _sgServerUrls = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
