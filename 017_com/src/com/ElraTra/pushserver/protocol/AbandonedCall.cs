/*
 * Defines one abandoned-call record as a protobuf-net message. The id, ani, dnis and connected
 * fields are required, so they are written even when they hold default values. queueTime is
 * optional and is left out when it equals its empty-string default.
 * AbandonedCallSyncRequestMessage carries these records in a list.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.ElraTra.pushserver.protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AbandonedCall")]
    public partial class AbandonedCall : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tag 1. The field numbers, not the order of declaration, fix the wire layout, so renaming
        /// a property keeps compatibility but changing a tag does not.
        /// </summary>
        private string _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _ani;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"ani", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ani
        {
            get { return _ani; }
            set { _ani = value; }
        }
        /// <summary>
        /// Like id and ani, dnis has no initializer and stays null until it is assigned.
        /// </summary>
        private string _dnis;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"dnis", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string dnis
        {
            get { return _dnis; }
            set { _dnis = value; }
        }
        /// <summary>
        /// Declared before connected but tagged 6, while connected is 5. A reader that never sees
        /// tag 6 keeps this empty-string initializer.
        /// </summary>
        private string _queueTime = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"queueTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string queueTime
        {
            get { return _queueTime; }
            set { _queueTime = value; }
        }
        /// <summary>
        /// TwosComplement writes a plain varint. The value 1 takes one byte, but -1 takes ten
        /// because the sign is extended to 64 bits.
        /// </summary>
        private int _connected;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"connected", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int connected
        {
            get { return _connected; }
            set { _connected = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
