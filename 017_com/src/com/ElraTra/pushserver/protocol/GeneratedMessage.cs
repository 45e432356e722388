#pragma warning disable 1591
namespace com.ElraTra.pushserver.protocol {

    /// <summary>
    /// Sent to open a session. Tags 1 to 3 are required and tag 4 is optional, so a message from
    /// this class always carries entId, userId and phoneNumber on the wire, and carries sdId only
    /// when it is non-zero.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"LoginRequestMessage")]
    public class LoginRequestMessage : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Has no initializer, so it stays null until a caller sets it or a received message
        /// supplies tag 1. As a length-delimited field 1 it is written as key byte 0x0A, then the
        /// UTF-8 byte count, then the bytes.
        /// </summary>
        private string _entId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"entId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string entId {
            get { return _entId; }
            set { _entId = value; }
        }
        private ulong _userId;
        /// <summary>
        /// A ulong in TwosComplement format is a plain varint under key 0x10. Worked example: 300
        /// has low seven bits 44, which gives 0xAC with the continuation bit set, and 300 &gt;&gt;
        /// 7 is 2, so the value goes out as 0x10 0xAC 0x02.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"userId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong userId {
            get { return _userId; }
            set { _userId = value; }
        }
        private string _phoneNumber;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name = @"phoneNumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string phoneNumber {
            get { return _phoneNumber; }
            set { _phoneNumber = value; }
        }
        /// <summary>
        /// Being optional with a DefaultValue of 0, it is omitted when it is 0, so a receiver
        /// cannot tell an explicit 0 from an absent field. A negative long, on the other hand,
        /// always takes ten varint bytes.
        /// </summary>
        private long _sdId = default(long);
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"sdId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long sdId {
            get { return _sdId; }
            set { _sdId = value; }
        }
        /// <summary>
        /// Holds the unknown fields collected while reading a message of this type. Each message
        /// class keeps its own store, which starts as null.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so it can only be reached through an IExtensible reference. The
        /// library helper creates the store on first use when createIfMissing is true and otherwise
        /// passes back whatever is already in the field.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Answer to LoginRequestMessage. Its single required int is the only payload, and its meaning
    /// is left to the code that reads it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"LoginResponseMessage")]
    public class LoginResponseMessage : global::ProtoBuf.IExtensible {
        private int _result;
        /// <summary>
        /// Because it is required it is written even when it is 0, giving 0x08 0x00. Because of the
        /// TwosComplement format a negative value such as -1 is sign-extended to ten varint bytes,
        /// 0xFF nine times and then 0x01, after the key.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result {
            get { return _result; }
            set { _result = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Ends a session. It identifies the caller only by phoneNumber at tag 1, unlike login, which
    /// also sends entId and userId.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"LogoutRequestMessage")]
    public class LogoutRequestMessage : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Required with no initializer, so the value stays null on an instance built in code until
        /// it is assigned.
        /// </summary>
        private string _phoneNumber;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"phoneNumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string phoneNumber {
            get { return _phoneNumber; }
            set { _phoneNumber = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same shape as the other response classes: one required int result at tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"LogoutResponseMessage")]
    public class LogoutResponseMessage : global::ProtoBuf.IExtensible {
        private int _result;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result {
            get { return _result; }
            set { _result = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries only a required phoneNumber at tag 1, the same wire layout as LogoutRequestMessage.
    /// The two can only be told apart by which contract the reader deserializes into, since nothing
    /// in the bytes marks the type.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"ActiveRequestMessage")]
    public class ActiveRequestMessage : global::ProtoBuf.IExtensible {
        private string _phoneNumber;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"phoneNumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string phoneNumber {
            get { return _phoneNumber; }
            set { _phoneNumber = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One required int result at tag 1, laid out the same way as LoginResponseMessage.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"ActiveResponseMessage")]
    public class ActiveResponseMessage : global::ProtoBuf.IExtensible {
        private int _result;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result {
            get { return _result; }
            set { _result = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Ring, answer, release and setup requests all begin with callingNumber at tag 1 and
    /// calledNumber at tag 2, and these two are required. The fields after them are optional and
    /// vary from class to class.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"RingRequestMessage")]
    public class RingRequestMessage : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Values of callType. 1 is an incoming call (as SimulateACallIn raises) and 2 an outbound
        /// one (as StartDial sends); an external call also rings in, an old-style internal call is
        /// not shown.
        /// </summary>
        public const int CallType_In = 1;
        /// <summary>
        /// These constants are plain values that callers assign to callType. The serializer neither
        /// reads nor checks them, so any int can travel in that field.
        /// </summary>
        public const int CallType_Out = 2;
        public const int CallType_External = 3;
        public const int CallType_OldInternal = 4;
        private string _callingNumber;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"callingNumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string callingNumber {
            get { return _callingNumber; }
            set { _callingNumber = value; }
        }
        private string _calledNumber;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"calledNumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string calledNumber {
            get { return _calledNumber; }
            set { _calledNumber = value; }
        }
        /// <summary>
        /// The default is 0, which none of the CallType constants above use. So when the sender
        /// leaves callType unset, tag 3 is not written and the reader sees 0. When it is set,
        /// CallType_In is written as 0x18 0x01, because field 3 as a varint gives key 3 &lt;&lt; 3
        /// = 24.
        /// </summary>
        private int _callType = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"callType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callType {
            get { return _callType; }
            set { _callType = value; }
        }
        /// <summary>
        /// Starts as "" rather than null, and DefaultValue("") keeps an empty value off the wire. A
        /// message read without tag 4 therefore also gives "", because the instance is built
        /// through its constructor, which runs this initializer.
        /// </summary>
        private string _phoneNumber = "";
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"phoneNumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string phoneNumber {
            get { return _phoneNumber; }
            set { _phoneNumber = value; }
        }
        /// <summary>
        /// Same rule as phoneNumber: an empty callId is not sent, and a missing callId reads back
        /// as "".
        /// </summary>
        private string _callId = "";
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"callId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string callId {
            get { return _callId; }
            set { _callId = value; }
        }
        /// <summary>
        /// The unknown-field store is per instance. It is not shared with AnswerRequestMessage or
        /// any other class that has the same field layout.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to RingRequestMessage. It holds only the required result at tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"RingResponseMessage")]
    public class RingResponseMessage : global::ProtoBuf.IExtensible {
        private int _result;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result {
            get { return _result; }
            set { _result = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Uses the same five tags, types and defaults as RingRequestMessage, so the bytes of one can
    /// be read as the other. Only the contract the receiver picks decides which class the data
    /// becomes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"AnswerRequestMessage")]
    public class AnswerRequestMessage : global::ProtoBuf.IExtensible {
        private string _callingNumber;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"callingNumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string callingNumber {
            get { return _callingNumber; }
            set { _callingNumber = value; }
        }
        private string _calledNumber;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"calledNumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string calledNumber {
            get { return _calledNumber; }
            set { _calledNumber = value; }
        }
        /// <summary>
        /// Optional with a default of 0. The same rules apply as for RingRequestMessage.callType.
        /// </summary>
        private int _callType = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"callType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callType {
            get { return _callType; }
            set { _callType = value; }
        }
        private string _phoneNumber = "";
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"phoneNumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string phoneNumber {
            get { return _phoneNumber; }
            set { _phoneNumber = value; }
        }
        /// <summary>
        /// Tag 5, which is the same position callId has in the ring message. In the release message
        /// the same name uses tag 6.
        /// </summary>
        private string _callId = "";
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"callId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string callId {
            get { return _callId; }
            set { _callId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to AnswerRequestMessage. It has the same layout as the other responses.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"AnswerResponseMessage")]
    public class AnswerResponseMessage : global::ProtoBuf.IExtensible {
        private int _result;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result {
            get { return _result; }
            set { _result = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Shares tags 1 to 4 with the ring and answer requests, then puts cause at tag 5 and moves
    /// callId to tag 6. Code that copies fields from one message class to another must go by name
    /// and never by tag number.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"ReleaseRequestMessage")]
    public class ReleaseRequestMessage : global::ProtoBuf.IExtensible {
        private string _callingNumber;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"callingNumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string callingNumber {
            get { return _callingNumber; }
            set { _callingNumber = value; }
        }
        private string _calledNumber;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"calledNumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string calledNumber {
            get { return _calledNumber; }
            set { _calledNumber = value; }
        }
        private int _callType = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"callType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callType {
            get { return _callType; }
            set { _callType = value; }
        }
        private string _phoneNumber = "";
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"phoneNumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string phoneNumber {
            get { return _phoneNumber; }
            set { _phoneNumber = value; }
        }
        /// <summary>
        /// Optional int with a default of 0. A cause of 0 is not sent, and a negative cause takes
        /// ten bytes on the wire.
        /// </summary>
        private int _cause = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"cause", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cause {
            get { return _cause; }
            set { _cause = value; }
        }
        /// <summary>
        /// Tag 6 here, unlike the ring and answer requests, which use tag 5. It is omitted when
        /// empty.
        /// </summary>
        private string _callId = "";
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = @"callId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string callId {
            get { return _callId; }
            set { _callId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to ReleaseRequestMessage. It holds one required result at tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"ReleaseResponseMessage")]
    public class ReleaseResponseMessage : global::ProtoBuf.IExtensible {
        private int _result;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result {
            get { return _result; }
            set { _result = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Has no callType. After the two required numbers it carries three optional strings at tags 3
    /// to 5, and each of them defaults to "" and is skipped when empty.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"AbandonCallRequestMessage")]
    public class AbandonCallRequestMessage : global::ProtoBuf.IExtensible {
        private string _callingNumber;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"callingNumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string callingNumber {
            get { return _callingNumber; }
            set { _callingNumber = value; }
        }
        private string _calledNumber;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"calledNumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string calledNumber {
            get { return _calledNumber; }
            set { _calledNumber = value; }
        }
        private string _phoneNumber = "";
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"phoneNumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string phoneNumber {
            get { return _phoneNumber; }
            set { _phoneNumber = value; }
        }
        /// <summary>
        /// An optional string. An empty areaCode is never written, and a message read without tag 4
        /// reads back as "".
        /// </summary>
        private string _areaCode = "";
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"areaCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string areaCode {
            get { return _areaCode; }
            set { _areaCode = value; }
        }
        private string _callId = "";
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"callId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string callId {
            get { return _callId; }
            set { _callId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to AbandonCallRequestMessage. It holds the required result only.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"AbandonCallResponseMessage")]
    public class AbandonCallResponseMessage : global::ProtoBuf.IExtensible {
        private int _result;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result {
            get { return _result; }
            set { _result = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Uses the same first two tags and types as LoginRequestMessage, entId at 1 and userId at 2,
    /// but has no phoneNumber or sdId. A login message read through this contract would keep its
    /// tags 3 and 4 in the extension store.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"ForceLogoutRequestMessage")]
    public class ForceLogoutRequestMessage : global::ProtoBuf.IExtensible {
        private string _entId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"entId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string entId {
            get { return _entId; }
            set { _entId = value; }
        }
        private ulong _userId;
        /// <summary>
        /// Encoded as an unsigned varint under key 0x10, the same way as
        /// LoginRequestMessage.userId.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"userId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong userId {
            get { return _userId; }
            set { _userId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to ForceLogoutRequestMessage, with the usual single required result.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"ForceLogoutResponseMessage")]
    public class ForceLogoutResponseMessage : global::ProtoBuf.IExtensible {
        private int _result;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result {
            get { return _result; }
            set { _result = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Sends a list of phone numbers together with values that are all required: two long ids, an
    /// address string and a port int. An optional opType follows at tag 6.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"ExtensionRequestMessage")]
    public class ExtensionRequestMessage : global::ProtoBuf.IExtensible {
        /// <summary>
        /// A read-only list with no setter, so the serializer fills this same instance during
        /// deserialization. It is a repeated field: each string is written as its own tag-1 entry,
        /// an empty list writes nothing, and reading into an instance that already holds items adds
        /// to them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _phoneNumberList = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"phoneNumberList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> phoneNumberList {
            get { return _phoneNumberList; }
        }

        /// <summary>
        /// Unlike LoginRequestMessage.sdId, this one is required, so a 0 is still written, as 0x10
        /// 0x00.
        /// </summary>
        private long _sdId;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"sdId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long sdId {
            get { return _sdId; }
            set { _sdId = value; }
        }
        private long _adId;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name = @"adId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long adId {
            get { return _adId; }
            set { _adId = value; }
        }
        /// <summary>
        /// Required with no initializer, so it is null until assigned. It is written as a
        /// length-delimited field under key 0x22.
        /// </summary>
        private string _sgAddress;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name = @"sgAddress", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sgAddress {
            get { return _sgAddress; }
            set { _sgAddress = value; }
        }
        private int _sgPort;
        /// <summary>
        /// A TwosComplement varint under key 0x28. Worked example: 8080 gives low seven bits 16,
        /// written as 0x90, and then 8080 &gt;&gt; 7 = 63, written as 0x3F, so the field is 0x28
        /// 0x90 0x3F.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name = @"sgPort", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int sgPort {
            get { return _sgPort; }
            set { _sgPort = value; }
        }
        /// <summary>
        /// Optional with a default of 0. A 0 is not written, so the reader cannot tell it apart
        /// from an absent field, and it reads back as 0.
        /// </summary>
        private int _opType = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = @"opType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int opType {
            get { return _opType; }
            set { _opType = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to ExtensionRequestMessage. It holds only the required result.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"ExtensionResponseMessage")]
    public class ExtensionResponseMessage : global::ProtoBuf.IExtensible {
        private int _result;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result {
            get { return _result; }
            set { _result = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Has the same tags 1 to 5 as ExtensionRequestMessage but no opType. If an
    /// ExtensionRequestMessage with opType set is read into this class, tag 6 goes into the
    /// extension store.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"ExtensionFileRequestMessage")]
    public class ExtensionFileRequestMessage : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Behaves the same way as the phone number list in ExtensionRequestMessage: it is filled
        /// in place, entries are written one per element, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _phoneNumberList = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"phoneNumberList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> phoneNumberList {
            get { return _phoneNumberList; }
        }

        private long _sdId;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"sdId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long sdId {
            get { return _sdId; }
            set { _sdId = value; }
        }
        private long _adId;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name = @"adId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long adId {
            get { return _adId; }
            set { _adId = value; }
        }
        private string _sgAddress;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name = @"sgAddress", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sgAddress {
            get { return _sgAddress; }
            set { _sgAddress = value; }
        }
        private int _sgPort;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name = @"sgPort", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int sgPort {
            get { return _sgPort; }
            set { _sgPort = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to ExtensionFileRequestMessage, with a single required result.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"ExtensionFileResponseMessage")]
    public class ExtensionFileResponseMessage : global::ProtoBuf.IExtensible {
        private int _result;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result {
            get { return _result; }
            set { _result = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Matches the ring layout at tags 1 to 4, then adds callerDisp at tag 5 and callId at tag 6.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"SetupRequestMessage")]
    public class SetupRequestMessage : global::ProtoBuf.IExtensible {
        private string _callingNumber;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"callingNumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string callingNumber {
            get { return _callingNumber; }
            set { _callingNumber = value; }
        }
        private string _calledNumber;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"calledNumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string calledNumber {
            get { return _calledNumber; }
            set { _calledNumber = value; }
        }
        private int _callType = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"callType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callType {
            get { return _callType; }
            set { _callType = value; }
        }
        private string _phoneNumber = "";
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"phoneNumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string phoneNumber {
            get { return _phoneNumber; }
            set { _phoneNumber = value; }
        }
        /// <summary>
        /// Optional text at tag 5. Empty text is not sent, and a missing value reads back as "".
        /// </summary>
        private string _callerDisp = "";
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"callerDisp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string callerDisp {
            get { return _callerDisp; }
            set { _callerDisp = value; }
        }
        private string _callId = "";
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = @"callId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string callId {
            get { return _callId; }
            set { _callId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to SetupRequestMessage. It is the only response class here that carries more than
    /// result, with an optional phoneNumber at tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"SetupResponseMessage")]
    public class SetupResponseMessage : global::ProtoBuf.IExtensible {
        private int _result;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// Omitted when empty. A reply without tag 2 reads back as "", not null.
        /// </summary>
        private string _phoneNumber = "";
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"phoneNumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string phoneNumber {
            get { return _phoneNumber; }
            set { _phoneNumber = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Its optional fields follow a different tag order from ReleaseRequestMessage: callId at 3,
    /// cause at 4 and phoneNumber at 5. The same names therefore do not share tag numbers between
    /// these two classes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"HangupSmsRequestMessage")]
    public class HangupSmsRequestMessage : global::ProtoBuf.IExtensible {
        private string _callingNumber;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"callingNumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string callingNumber {
            get { return _callingNumber; }
            set { _callingNumber = value; }
        }
        private string _calledNumber;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"calledNumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string calledNumber {
            get { return _calledNumber; }
            set { _calledNumber = value; }
        }
        private string _callId = "";
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"callId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string callId {
            get { return _callId; }
            set { _callId = value; }
        }
        /// <summary>
        /// Optional int at tag 4. A 0 is left out, and a negative value is sign-extended to ten
        /// bytes.
        /// </summary>
        private int _cause = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"cause", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cause {
            get { return _cause; }
            set { _cause = value; }
        }
        private string _phoneNumber = "";
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"phoneNumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string phoneNumber {
            get { return _phoneNumber; }
            set { _phoneNumber = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to HangupSmsRequestMessage. Like most responses it has one required result at tag 1,
    /// written even when it is 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"HangupSmsResponseMessage")]
    public class HangupSmsResponseMessage : global::ProtoBuf.IExtensible {
        private int _result;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result {
            get { return _result; }
            set { _result = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}

#pragma warning restore 1591
