/*
 * Bundles an enterprise id, an optional user id and a list of ClientInfo records into one sync
 * message. entId is required and always written, while userId is sent only when set. Each list
 * entry is written as a separate length-delimited item under tag 3.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace com.ElraTra.pushserver.protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ClientInfoSyncRequestMessage")]
    public partial class ClientInfoSyncRequestMessage : global::ProtoBuf.IExtensible
    {
        private string _entId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"entId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string entId
        {
            get { return _entId; }
            set { _entId = value; }
        }
        /// <summary>
        /// Optional. When tag 2 is absent on the wire, userId stays 0 from its initializer. The
        /// value is written as an unsigned varint, so 300 takes two bytes.
        /// </summary>
        private ulong _userId = default(ulong);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"userId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0f)]
        public ulong userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        /// <summary>
        /// Readonly and getter-only, so the list is never null. Deserializing appends to it, and an
        /// empty list writes nothing.
        /// </summary>
        private readonly List<ClientInfo> _clientList = new List<ClientInfo>();
        [global::ProtoBuf.ProtoMember(3, Name = @"clientList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ClientInfo> clientList
        {
            get { return _clientList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
