namespace com.ElraTra.pushserver.protocol
{
    /// <summary>
    /// The type carried in MessageDefine.type. Each value is the field number of the payload that
    /// goes with it in MessageDefine (LoginRequest = 1001 with loginRequestMessage, and so on), so
    /// client and server that share this enum agree on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MessageType")]
    public enum MessageType
    {
        [global::ProtoBuf.ProtoEnum(Name = @"LoginRequest", Value = 1001)]
        LoginRequest = 1001,
        [global::ProtoBuf.ProtoEnum(Name = @"LoginResponse", Value = 1002)]
        LoginResponse = 1002,
        [global::ProtoBuf.ProtoEnum(Name = @"LogoutRequest", Value = 1003)]
        LogoutRequest = 1003,
        [global::ProtoBuf.ProtoEnum(Name = @"LogoutResponse", Value = 1004)]
        LogoutResponse = 1004,
        [global::ProtoBuf.ProtoEnum(Name = @"ActiveRequest", Value = 1005)]
        ActiveRequest = 1005,
        [global::ProtoBuf.ProtoEnum(Name = @"ActiveResponse", Value = 1006)]
        ActiveResponse = 1006,
        [global::ProtoBuf.ProtoEnum(Name = @"RingRequest", Value = 1007)]
        RingRequest = 1007,
        [global::ProtoBuf.ProtoEnum(Name = @"RingResponse", Value = 1008)]
        RingResponse = 1008,
        [global::ProtoBuf.ProtoEnum(Name = @"AnswerRequest", Value = 1009)]
        AnswerRequest = 1009,
        [global::ProtoBuf.ProtoEnum(Name = @"AnswerResponse", Value = 1010)]
        AnswerResponse = 1010,
        [global::ProtoBuf.ProtoEnum(Name = @"ReleaseRequest", Value = 1011)]
        ReleaseRequest = 1011,
        [global::ProtoBuf.ProtoEnum(Name = @"ReleaseResponse", Value = 1012)]
        ReleaseResponse = 1012,
        [global::ProtoBuf.ProtoEnum(Name = @"ForceLogoutRequest", Value = 1015)]
        ForceLogoutRequest = 1015,
        [global::ProtoBuf.ProtoEnum(Name = @"ForceLogoutResponse", Value = 1016)]
        ForceLogoutResponse = 1016,
        [global::ProtoBuf.ProtoEnum(Name = @"SetupRequest", Value = 1021)]
        SetupRequest = 1021,
        [global::ProtoBuf.ProtoEnum(Name = @"SetupResponse", Value = 1022)]
        SetupResponse = 1022
    }
}
