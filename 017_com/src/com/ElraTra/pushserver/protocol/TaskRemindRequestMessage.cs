/*
 * Sends an enterprise id and a list of unsigned user ids. entId is required, and the ids form
 * repeated field 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.ElraTra.pushserver.protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TaskRemindRequestMessage")]
    public partial class TaskRemindRequestMessage : global::ProtoBuf.IExtensible
    {
        private string _entId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"entId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string entId
        {
            get { return _entId; }
            set { _entId = value; }
        }
        /// <summary>
        /// Not packed, so each id is written with its own tag and varint; three ids give three
        /// tag-value pairs, and id 5 takes one byte after its tag. An empty list writes nothing.
        /// </summary>
        private readonly List<ulong> _userIds = new List<ulong>();
        [global::ProtoBuf.ProtoMember(2, Name = @"userIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<ulong> userIds
        {
            get { return _userIds; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
