/*
 * Declares the protobuf-net contracts for the push protocol. MessageDefine is the envelope each
 * frame carries: header fields use tags 1 to 7, and each message kind has one optional payload
 * slot at tags 1001 to 1036. The two offline call classes fill slots 1035 and 1036.
 * ProtocolMsgHelper serializes a MessageDefine behind a four-byte length and parses it back from
 * the body bytes. Each class stores fields it does not declare in its extension object, so extra
 * data from a peer survives a read and a later write.
 */
using System;
using System.ComponentModel;
namespace com.ElraTra.pushserver.protocol {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OfflineCallRequestMessage")]
  public partial class OfflineCallRequestMessage : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This is the backing field for tag 1. The number, not the name, identifies the field on the
    /// wire, so both ends must agree on every tag here, and renumbering one breaks decoding against
    /// the other side.
    /// </summary>
    private string _callId;
    /// <summary>
    /// IsRequired makes protobuf-net write the field on every serialization, even when it holds the
    /// default value. The optional header fields below carry DefaultValue and are skipped at their
    /// default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"callId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string callId
    {
      get { return _callId; }
      set { _callId = value; }
    }
    private string _ani;
    /// <summary>
    /// Tags 2 and 3 are strings like tag 1. For a string, DataFormat.Default means length-prefixed
    /// UTF-8 bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ani", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ani
    {
      get { return _ani; }
      set { _ani = value; }
    }
    private string _dnis;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"dnis", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string dnis
    {
      get { return _dnis; }
      set { _dnis = value; }
    }
    /// <summary>
    /// The time travels as text, so protobuf does no date parsing or time zone handling; both ends
    /// must use the same string format.
    /// </summary>
    private string _callTime;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"callTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string callTime
    {
      get { return _callTime; }
      set { _callTime = value; }
    }
    private int _callType;
    /// <summary>
    /// TwosComplement writes the int as a plain varint. For example, 5 takes one byte and 300 takes
    /// two, but any negative value such as -1 is sign-extended to ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"callType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int callType
    {
      get { return _callType; }
      set { _callType = value; }
    }
    /// <summary>
    /// Holds fields read from the wire whose tags this class does not declare. It stays null until
    /// it is requested with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This is implemented explicitly, so it is reachable only through an IExtensible reference and
    /// is not one of the message's public members. Extensible.GetExtensionObject creates the store
    /// on demand through the ref parameter.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OfflineCallResponseMessage")]
  public partial class OfflineCallResponseMessage : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// The response's only field is required and varint-encoded, so a result of 0 is still written:
    /// key byte 0x08 for tag 1 with varint type, then value byte 0x00.
    /// </summary>
    private int _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MessageDefine")]
  public partial class MessageDefine : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// For example, a sequence of 300 is written as key 0x08 followed by 0xAC 0x02. Any value of
    /// 2^28 or more takes five bytes.
    /// </summary>
    private uint _sequence;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sequence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint sequence
    {
      get { return _sequence; }
      set { _sequence = value; }
    }
    /// <summary>
    /// This field is optional with a default of zero. protobuf-net omits ack when it is 0, and a
    /// frame without tag 2 reads back as 0, so a receiver cannot tell an unset ack from an explicit
    /// zero.
    /// </summary>
    private uint _ack = default(uint);
    /// <summary>
    /// protobuf-net compares the value against DefaultValue before writing. That value matches the
    /// field initializer, which is why a skipped ack reads back unchanged as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint ack
    {
      get { return _ack; }
      set { _ack = value; }
    }

    /// <summary>
    /// The enum is written as its underlying integer, so the numeric values of MessageType's
    /// members, not their names, are what the peer sees.
    /// </summary>
    private MessageType _type;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public MessageType type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Tags 1, 3 and 4 (sequence, type and version) are the only required header fields, so every
    /// serialized envelope contains at least these three.
    /// </summary>
    private uint _version;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint version
    {
      get { return _version; }
      set { _version = value; }
    }
    /// <summary>
    /// The three time fields are optional unsigned 64-bit varints. A value of 0 is left out, and
    /// any nonzero value takes from one to at most ten bytes.
    /// </summary>
    private ulong _begintime = default(ulong);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"begintime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(ulong))]
    public ulong begintime
    {
      get { return _begintime; }
      set { _begintime = value; }
    }
    private ulong _transfertime = default(ulong);
    /// <summary>
    /// The same rule applies here and to endtime: setting the value to 0 removes the field from the
    /// output rather than sending an explicit zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"transfertime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(ulong))]
    public ulong transfertime
    {
      get { return _transfertime; }
      set { _transfertime = value; }
    }
    private ulong _endtime = default(ulong);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"endtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(ulong))]
    public ulong endtime
    {
      get { return _endtime; }
      set { _endtime = value; }
    }
    /// <summary>
    /// The payload slots start here. Each nested message is written length-delimited, and tags
    /// above 1000 need a two-byte key: tag 1001 gives (1001 &lt;&lt; 3) | 2 = 8010, a two-byte
    /// varint, while tags 1 to 15 need only one key byte.
    /// </summary>
    private LoginRequestMessage _loginRequestMessage = null;
    /// <summary>
    /// A null slot is skipped when serializing, so only the payloads that are set reach the wire.
    /// Nothing in this class limits an envelope to a single payload; every non-null slot is
    /// written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1001, IsRequired = false, Name=@"loginRequestMessage", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    public LoginRequestMessage loginRequestMessage
    {
      get { return _loginRequestMessage; }
      set { _loginRequestMessage = value; }
    }
    private LoginResponseMessage _loginResponseMessage = null;
    /// <summary>
    /// Each request sits at an odd tag and its matching response at the next even tag, a pattern
    /// kept from 1001 through 1036.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1002, IsRequired = false, Name=@"loginResponseMessage", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    public LoginResponseMessage loginResponseMessage
    {
      get { return _loginResponseMessage; }
      set { _loginResponseMessage = value; }
    }
    private LogoutRequestMessage _logoutRequestMessage = null;
    [global::ProtoBuf.ProtoMember(1003, IsRequired = false, Name=@"logoutRequestMessage", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    public LogoutRequestMessage logoutRequestMessage
    {
      get { return _logoutRequestMessage; }
      set { _logoutRequestMessage = value; }
    }
    private LogoutResponseMessage _logoutResponseMessage = null;
    [global::ProtoBuf.ProtoMember(1004, IsRequired = false, Name=@"logoutResponseMessage", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    public LogoutResponseMessage logoutResponseMessage
    {
      get { return _logoutResponseMessage; }
      set { _logoutResponseMessage = value; }
    }
    private ActiveRequestMessage _activeRequestMessage = null;
    /// <summary>
    /// After deserializing, a slot stays null unless its tag was present in the frame, so a reader
    /// must null-check the slot it expects before using it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1005, IsRequired = false, Name=@"activeRequestMessage", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    public ActiveRequestMessage activeRequestMessage
    {
      get { return _activeRequestMessage; }
      set { _activeRequestMessage = value; }
    }
    private ActiveResponseMessage _activeResponseMessage = null;
    [global::ProtoBuf.ProtoMember(1006, IsRequired = false, Name=@"activeResponseMessage", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    public ActiveResponseMessage activeResponseMessage
    {
      get { return _activeResponseMessage; }
      set { _activeResponseMessage = value; }
    }
    private RingRequestMessage _ringRequestMessage = null;
    [global::ProtoBuf.ProtoMember(1007, IsRequired = false, Name=@"ringRequestMessage", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    public RingRequestMessage ringRequestMessage
    {
      get { return _ringRequestMessage; }
      set { _ringRequestMessage = value; }
    }
    private RingResponseMessage _ringResponseMessage = null;
    [global::ProtoBuf.ProtoMember(1008, IsRequired = false, Name=@"ringResponseMessage", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    public RingResponseMessage ringResponseMessage
    {
      get { return _ringResponseMessage; }
      set { _ringResponseMessage = value; }
    }
    private AnswerRequestMessage _answerRequestMessage = null;
    [global::ProtoBuf.ProtoMember(1009, IsRequired = false, Name=@"answerRequestMessage", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    public AnswerRequestMessage answerRequestMessage
    {
      get { return _answerRequestMessage; }
      set { _answerRequestMessage = value; }
    }
    private AnswerResponseMessage _answerResponseMessage = null;
    [global::ProtoBuf.ProtoMember(1010, IsRequired = false, Name=@"answerResponseMessage", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    public AnswerResponseMessage answerResponseMessage
    {
      get { return _answerResponseMessage; }
      set { _answerResponseMessage = value; }
    }
    private ReleaseRequestMessage _releaseRequestMessage = null;
    /// <summary>
    /// If the same payload tag appears twice in one frame, protobuf merges the two nested messages
    /// into one object rather than keeping only the last.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1011, IsRequired = false, Name=@"releaseRequestMessage", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    public ReleaseRequestMessage releaseRequestMessage
    {
      get { return _releaseRequestMessage; }
      set { _releaseRequestMessage = value; }
    }
    private ReleaseResponseMessage _releaseResponseMessage = null;
    [global::ProtoBuf.ProtoMember(1012, IsRequired = false, Name=@"releaseResponseMessage", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    public ReleaseResponseMessage releaseResponseMessage
    {
      get { return _releaseResponseMessage; }
      set { _releaseResponseMessage = value; }
    }
    private AbandonCallRequestMessage _abandonCallRequestMessage = null;
    [global::ProtoBuf.ProtoMember(1013, IsRequired = false, Name=@"abandonCallRequestMessage", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    public AbandonCallRequestMessage abandonCallRequestMessage
    {
      get { return _abandonCallRequestMessage; }
      set { _abandonCallRequestMessage = value; }
    }
    private AbandonCallResponseMessage _abandonCallResponseMessage = null;
    [global::ProtoBuf.ProtoMember(1014, IsRequired = false, Name=@"abandonCallResponseMessage", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    public AbandonCallResponseMessage abandonCallResponseMessage
    {
      get { return _abandonCallResponseMessage; }
      set { _abandonCallResponseMessage = value; }
    }
    private ForceLogoutRequestMessage _forceLogoutRequestMessage = null;
    [global::ProtoBuf.ProtoMember(1015, IsRequired = false, Name=@"forceLogoutRequestMessage", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    public ForceLogoutRequestMessage forceLogoutRequestMessage
    {
      get { return _forceLogoutRequestMessage; }
      set { _forceLogoutRequestMessage = value; }
    }
    private ForceLogoutResponseMessage _forceLogoutResponseMessage = null;
    [global::ProtoBuf.ProtoMember(1016, IsRequired = false, Name=@"forceLogoutResponseMessage", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    public ForceLogoutResponseMessage forceLogoutResponseMessage
    {
      get { return _forceLogoutResponseMessage; }
      set { _forceLogoutResponseMessage = value; }
    }
    private ExtensionRequestMessage _extensionRequestMessage = null;
    [global::ProtoBuf.ProtoMember(1017, IsRequired = false, Name=@"extensionRequestMessage", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    public ExtensionRequestMessage extensionRequestMessage
    {
      get { return _extensionRequestMessage; }
      set { _extensionRequestMessage = value; }
    }
    private ExtensionResponseMessage _extensionResponseMessage = null;
    [global::ProtoBuf.ProtoMember(1018, IsRequired = false, Name=@"extensionResponseMessage", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    public ExtensionResponseMessage extensionResponseMessage
    {
      get { return _extensionResponseMessage; }
      set { _extensionResponseMessage = value; }
    }
    private ExtensionFileRequestMessage _extensionFileRequestMessage = null;
    /// <summary>
    /// Assigning a slot stores the reference only. If the nested object is changed after
    /// assignment, a later serialization writes the changed values.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1019, IsRequired = false, Name=@"extensionFileRequestMessage", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    public ExtensionFileRequestMessage extensionFileRequestMessage
    {
      get { return _extensionFileRequestMessage; }
      set { _extensionFileRequestMessage = value; }
    }
    private ExtensionFileResponseMessage _extensionFileResponseMessage = null;
    [global::ProtoBuf.ProtoMember(1020, IsRequired = false, Name=@"extensionFileResponseMessage", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    public ExtensionFileResponseMessage extensionFileResponseMessage
    {
      get { return _extensionFileResponseMessage; }
      set { _extensionFileResponseMessage = value; }
    }
    private SetupRequestMessage _setupRequestMessage = null;
    /// <summary>
    /// The DefaultValue of null matches the field initializer, so a newly constructed envelope has
    /// every payload slot empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1021, IsRequired = false, Name=@"setupRequestMessage", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    public SetupRequestMessage setupRequestMessage
    {
      get { return _setupRequestMessage; }
      set { _setupRequestMessage = value; }
    }
    private SetupResponseMessage _setupResponseMessage = null;
    [global::ProtoBuf.ProtoMember(1022, IsRequired = false, Name=@"setupResponseMessage", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    public SetupResponseMessage setupResponseMessage
    {
      get { return _setupResponseMessage; }
      set { _setupResponseMessage = value; }
    }
    private HangupSmsRequestMessage _hangupSmsRequestMessage = null;
    [global::ProtoBuf.ProtoMember(1023, IsRequired = false, Name=@"hangupSmsRequestMessage", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    public HangupSmsRequestMessage hangupSmsRequestMessage
    {
      get { return _hangupSmsRequestMessage; }
      set { _hangupSmsRequestMessage = value; }
    }
    private HangupSmsResponseMessage _hangupSmsResponseMessage = null;
    [global::ProtoBuf.ProtoMember(1024, IsRequired = false, Name=@"hangupSmsResponseMessage", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    public HangupSmsResponseMessage hangupSmsResponseMessage
    {
      get { return _hangupSmsResponseMessage; }
      set { _hangupSmsResponseMessage = value; }
    }
    private HandshakeRequestMessage _handshakeRequestMessage = null;
    /// <summary>
    /// A peer that does not declare one of these tags keeps its bytes in its extension object
    /// instead of failing, and writes them back if it re-serializes the envelope.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1025, IsRequired = false, Name=@"handshakeRequestMessage", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    public HandshakeRequestMessage handshakeRequestMessage
    {
      get { return _handshakeRequestMessage; }
      set { _handshakeRequestMessage = value; }
    }
    private HandshakeResponseMessage _handshakeResponseMessage = null;
    [global::ProtoBuf.ProtoMember(1026, IsRequired = false, Name=@"handshakeResponseMessage", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    public HandshakeResponseMessage handshakeResponseMessage
    {
      get { return _handshakeResponseMessage; }
      set { _handshakeResponseMessage = value; }
    }
    private AbandonedCallSyncRequestMessage _abandonedCallSyncRequestMessage = null;
    [global::ProtoBuf.ProtoMember(1027, IsRequired = false, Name=@"abandonedCallSyncRequestMessage", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    public AbandonedCallSyncRequestMessage abandonedCallSyncRequestMessage
    {
      get { return _abandonedCallSyncRequestMessage; }
      set { _abandonedCallSyncRequestMessage = value; }
    }
    private AbandonedCallSyncResponseMessage _abandonedCallSyncResponseMessage = null;
    [global::ProtoBuf.ProtoMember(1028, IsRequired = false, Name=@"abandonedCallSyncResponseMessage", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    public AbandonedCallSyncResponseMessage abandonedCallSyncResponseMessage
    {
      get { return _abandonedCallSyncResponseMessage; }
      set { _abandonedCallSyncResponseMessage = value; }
    }
    private ClientInfoSyncRequestMessage _clientInfoSyncRequestMessage = null;
    [global::ProtoBuf.ProtoMember(1029, IsRequired = false, Name=@"clientInfoSyncRequestMessage", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    public ClientInfoSyncRequestMessage clientInfoSyncRequestMessage
    {
      get { return _clientInfoSyncRequestMessage; }
      set { _clientInfoSyncRequestMessage = value; }
    }
    private ClientInfoSyncResponseMessage _clientInfoSyncResponseMessage = null;
    [global::ProtoBuf.ProtoMember(1030, IsRequired = false, Name=@"clientInfoSyncResponseMessage", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    public ClientInfoSyncResponseMessage clientInfoSyncResponseMessage
    {
      get { return _clientInfoSyncResponseMessage; }
      set { _clientInfoSyncResponseMessage = value; }
    }
    private ConnectNotifyRequestMessage _connectNotifyRequestMessage = null;
    [global::ProtoBuf.ProtoMember(1031, IsRequired = false, Name=@"connectNotifyRequestMessage", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    public ConnectNotifyRequestMessage connectNotifyRequestMessage
    {
      get { return _connectNotifyRequestMessage; }
      set { _connectNotifyRequestMessage = value; }
    }
    private ConnectNotifyResponseMessage _connectNotifyResponseMessage = null;
    [global::ProtoBuf.ProtoMember(1032, IsRequired = false, Name=@"connectNotifyResponseMessage", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    public ConnectNotifyResponseMessage connectNotifyResponseMessage
    {
      get { return _connectNotifyResponseMessage; }
      set { _connectNotifyResponseMessage = value; }
    }
    private TaskRemindRequestMessage _taskRemindRequestMessage = null;
    [global::ProtoBuf.ProtoMember(1033, IsRequired = false, Name=@"taskRemindRequestMessage", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    public TaskRemindRequestMessage taskRemindRequestMessage
    {
      get { return _taskRemindRequestMessage; }
      set { _taskRemindRequestMessage = value; }
    }
    private TaskRemindResponseMessage _taskRemindResponseMessage = null;
    [global::ProtoBuf.ProtoMember(1034, IsRequired = false, Name=@"taskRemindResponseMessage", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    public TaskRemindResponseMessage taskRemindResponseMessage
    {
      get { return _taskRemindResponseMessage; }
      set { _taskRemindResponseMessage = value; }
    }
    private OfflineCallRequestMessage _offlineCallRequestMessage = null;
    /// <summary>
    /// This slot carries the OfflineCallRequestMessage declared above, whose five fields are all
    /// marked required, so each of them must be set for a complete payload.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1035, IsRequired = false, Name=@"offlineCallRequestMessage", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    public OfflineCallRequestMessage offlineCallRequestMessage
    {
      get { return _offlineCallRequestMessage; }
      set { _offlineCallRequestMessage = value; }
    }
    private OfflineCallResponseMessage _offlineCallResponseMessage = null;
    /// <summary>
    /// Tag 1036 is the highest slot in use. Its payload, OfflineCallResponseMessage, has just the
    /// single required result field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1036, IsRequired = false, Name=@"offlineCallResponseMessage", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    public OfflineCallResponseMessage offlineCallResponseMessage
    {
      get { return _offlineCallResponseMessage; }
      set { _offlineCallResponseMessage = value; }
    }
    /// <summary>
    /// This is the envelope's own store of unknown fields. Each nested payload keeps its own
    /// separate store.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
