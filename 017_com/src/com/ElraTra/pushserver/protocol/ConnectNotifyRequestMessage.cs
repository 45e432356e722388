/*
 * Carries a list of server-info strings plus a required boolean, connOpt. Each string is written
 * under tag 1 on its own, and connOpt is written even when it is false.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.ElraTra.pushserver.protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ConnectNotifyRequestMessage")]
    public partial class ConnectNotifyRequestMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly and never null, with entries kept in the order they were added. Duplicates are
        /// not removed, and deserializing appends to any existing entries.
        /// </summary>
        private readonly List<string> _serverInfoList = new List<string>();
        [global::ProtoBuf.ProtoMember(1, Name = @"serverInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> serverInfoList
        {
            get { return _serverInfoList; }
        }
        /// <summary>
        /// Required, so false is sent explicitly rather than left out.
        /// </summary>
        private bool _connOpt;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"connOpt", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool connOpt
        {
            get { return _connOpt; }
            set { _connOpt = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}//namespace pushserver.protocol
