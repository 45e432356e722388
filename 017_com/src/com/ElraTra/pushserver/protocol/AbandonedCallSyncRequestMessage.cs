/*
 * Wraps an enterprise id and a list of AbandonedCall records into one protobuf-net message. The
 * list is repeated field 2, and each record is written as its own length-delimited entry under
 * that tag.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.ElraTra.pushserver.protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AbandonedCallSyncRequestMessage")]
    public partial class AbandonedCallSyncRequestMessage : global::ProtoBuf.IExtensible
    {
        private string _entId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"entId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string entId
        {
            get { return _entId; }
            set { _entId = value; }
        }
        /// <summary>
        /// The list is readonly and has only a getter, so it is never null and callers fill it with
        /// Add. Deserializing into an existing instance appends to it. An empty list writes nothing
        /// and reads back empty.
        /// </summary>
        private readonly List<AbandonedCall> _abandonedCallList = new List<AbandonedCall>();
        [global::ProtoBuf.ProtoMember(2, Name = @"abandonedCallList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<AbandonedCall> abandonedCallList
        {
            get { return _abandonedCallList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}//namespace pushserver.protocol
