/*
 * Describes one client record as a protobuf-net message with fifty-three tagged fields and a
 * nested Operation enum that marks the record as an edit or a delete. Only operation, version and
 * id are required and always written. Every other member is optional, starts at an empty string or
 * zero, and is dropped from the output while it still equals that default, so a sparse record
 * stays small. ClientInfoSyncRequestMessage sends these in a list, and tags the contract does not
 * know are held in the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.ElraTra.pushserver.protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ClientInfo")]
    public partial class ClientInfo : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Required, and written as a varint of the enum value. Operation has no member with value
        /// 0, so default(Operation) matches neither EDIT nor DELETE. operation should therefore be
        /// set to one of them before a record is written.
        /// </summary>
        private Operation _operation;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"operation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Operation operation
        {
            get { return _operation; }
            set { _operation = value; }
        }
        /// <summary>
        /// Required string at tag 2. Unlike the optional members it has no initializer, so a new
        /// ClientInfo holds null here until it is assigned.
        /// </summary>
        private string _version;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string version
        {
            get { return _version; }
            set { _version = value; }
        }
        /// <summary>
        /// Required like version, and also null until assigned. It is separate from clientId at tag
        /// 12, and nothing in this class ties the two together.
        /// </summary>
        private string _id;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// First of the optional strings. With DefaultValue("") protobuf-net skips writing a name
        /// equal to "", and a reader that finds no tag 4 keeps this initializer, so an empty name
        /// and an absent name read back the same.
        /// </summary>
        private string _name = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// primaryNo through fax (tags 5 to 10) repeat the optional-string rule. Each is free text,
        /// and the setter stores whatever it is given without any format check.
        /// </summary>
        private string _primaryNo = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"primaryNo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string primaryNo
        {
            get { return _primaryNo; }
            set { _primaryNo = value; }
        }
        private string _cellNo = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"cellNo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string cellNo
        {
            get { return _cellNo; }
            set { _cellNo = value; }
        }
        private string _homeNo = "";
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"homeNo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string homeNo
        {
            get { return _homeNo; }
            set { _homeNo = value; }
        }
        private string _workNo = "";
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"workNo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string workNo
        {
            get { return _workNo; }
            set { _workNo = value; }
        }
        private string _otherNo = "";
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"otherNo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string otherNo
        {
            get { return _otherNo; }
            set { _otherNo = value; }
        }
        private string _fax = "";
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"fax", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string fax
        {
            get { return _fax; }
            set { _fax = value; }
        }
        /// <summary>
        /// The setter stores the value unchanged. Any check on its form has to happen before
        /// assignment.
        /// </summary>
        private string _email = "";
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"email", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string email
        {
            get { return _email; }
            set { _email = value; }
        }
        /// <summary>
        /// Optional tag 12, kept apart from the required id at tag 3. A record can carry both,
        /// either, or an empty clientId.
        /// </summary>
        private string _clientId = "";
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"clientId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string clientId
        {
            get { return _clientId; }
            set { _clientId = value; }
        }
        /// <summary>
        /// Held as a string rather than an enum, so any text round-trips unchanged. An empty value
        /// is simply not written.
        /// </summary>
        private string _gender = "";
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"gender", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string gender
        {
            get { return _gender; }
            set { _gender = value; }
        }
        /// <summary>
        /// city, address, postalAddr and postalCode (tags 14 to 17) are independent strings.
        /// Setting one does not fill or clear the others.
        /// </summary>
        private string _city = "";
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"city", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string city
        {
            get { return _city; }
            set { _city = value; }
        }
        private string _address = "";
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"address", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string address
        {
            get { return _address; }
            set { _address = value; }
        }
        private string _postalAddr = "";
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"postalAddr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string postalAddr
        {
            get { return _postalAddr; }
            set { _postalAddr = value; }
        }
        private string _postalCode = "";
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"postalCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string postalCode
        {
            get { return _postalCode; }
            set { _postalCode = value; }
        }
        /// <summary>
        /// A free-text status with no link to the Operation enum. Only operation marks a record as
        /// an edit or a delete.
        /// </summary>
        private string _status = "";
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"status", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string status
        {
            get { return _status; }
            set { _status = value; }
        }
        /// <summary>
        /// createdDate and modifiedDate are strings at tags 19 and 20. No parsing or conversion
        /// happens here, so their format is whatever the sender writes.
        /// </summary>
        private string _createdDate = "";
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"createdDate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string createdDate
        {
            get { return _createdDate; }
            set { _createdDate = value; }
        }
        private string _modifiedDate = "";
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"modifiedDate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string modifiedDate
        {
            get { return _modifiedDate; }
            set { _modifiedDate = value; }
        }
        /// <summary>
        /// Stored as text like the other dates. An unset birthday stays "" and is omitted from the
        /// output.
        /// </summary>
        private string _birthday = "";
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"birthday", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string birthday
        {
            get { return _birthday; }
            set { _birthday = value; }
        }
        private string _occupation = "";
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"occupation", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string occupation
        {
            get { return _occupation; }
            set { _occupation = value; }
        }
        private string _website = "";
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"website", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string website
        {
            get { return _website; }
            set { _website = value; }
        }
        /// <summary>
        /// Held as a string rather than a number, so it is written length-delimited and keeps any
        /// text exactly as sent.
        /// </summary>
        private string _monthlyIncome = "";
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"monthlyIncome", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string monthlyIncome
        {
            get { return _monthlyIncome; }
            set { _monthlyIncome = value; }
        }
        private string _im = "";
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"im", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string im
        {
            get { return _im; }
            set { _im = value; }
        }
        private string _identityNo = "";
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = @"identityNo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string identityNo
        {
            get { return _identityNo; }
            set { _identityNo = value; }
        }
        private string _remark = "";
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name = @"remark", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
        /// <summary>
        /// createdBy and modifiedBy (tags 28 and 29) are plain optional strings. Nothing in this
        /// class fills them on creation or change.
        /// </summary>
        private string _createdBy = "";
        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name = @"createdBy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string createdBy
        {
            get { return _createdBy; }
            set { _createdBy = value; }
        }
        private string _modifiedBy = "";
        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name = @"modifiedBy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string modifiedBy
        {
            get { return _modifiedBy; }
            set { _modifiedBy = value; }
        }
        /// <summary>
        /// The property is named type, which is a legal C# identifier. It maps to the proto field
        /// "type" at tag 30 and follows the optional-string rule.
        /// </summary>
        private string _type = "";
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }
        private string _preference = "";
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name = @"preference", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string preference
        {
            get { return _preference; }
            set { _preference = value; }
        }
        private string _referredFrom = "";
        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name = @"referredFrom", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string referredFrom
        {
            get { return _referredFrom; }
            set { _referredFrom = value; }
        }
        /// <summary>
        /// rank is text, not a number, so any ordering by rank would compare strings. For example,
        /// "10" sorts before "9".
        /// </summary>
        private string _rank = "";
        [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name = @"rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        private string _referrer = "";
        [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name = @"referrer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string referrer
        {
            get { return _referrer; }
            set { _referrer = value; }
        }
        /// <summary>
        /// The only int among the optional members. A value of 0 matches DefaultValue(0) and is not
        /// written, so only nonzero values appear on the wire; for example, 1 takes a single value
        /// byte after its tag.
        /// </summary>
        private int _blocked = default(int);
        [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name = @"blocked", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int blocked
        {
            get { return _blocked; }
            set { _blocked = value; }
        }
        /// <summary>
        /// Independent of blocked. Nothing here clears whyBlocked when blocked returns to 0.
        /// </summary>
        private string _whyBlocked = "";
        [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name = @"whyBlocked", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string whyBlocked
        {
            get { return _whyBlocked; }
            set { _whyBlocked = value; }
        }
        /// <summary>
        /// string0 to string9 (tags 37 to 46) follow the same optional-string rule. Their content
        /// is not interpreted anywhere in this class.
        /// </summary>
        private string _string0 = "";
        [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name = @"string0", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string string0
        {
            get { return _string0; }
            set { _string0 = value; }
        }
        private string _string1 = "";
        [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name = @"string1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string string1
        {
            get { return _string1; }
            set { _string1 = value; }
        }
        private string _string2 = "";
        [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name = @"string2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string string2
        {
            get { return _string2; }
            set { _string2 = value; }
        }
        private string _string3 = "";
        [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name = @"string3", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string string3
        {
            get { return _string3; }
            set { _string3 = value; }
        }
        private string _string4 = "";
        [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name = @"string4", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string string4
        {
            get { return _string4; }
            set { _string4 = value; }
        }
        private string _string5 = "";
        [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name = @"string5", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string string5
        {
            get { return _string5; }
            set { _string5 = value; }
        }
        private string _string6 = "";
        [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name = @"string6", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string string6
        {
            get { return _string6; }
            set { _string6 = value; }
        }
        private string _string7 = "";
        [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name = @"string7", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string string7
        {
            get { return _string7; }
            set { _string7 = value; }
        }
        private string _string8 = "";
        [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name = @"string8", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string string8
        {
            get { return _string8; }
            set { _string8 = value; }
        }
        private string _string9 = "";
        [global::ProtoBuf.ProtoMember(46, IsRequired = false, Name = @"string9", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string string9
        {
            get { return _string9; }
            set { _string9 = value; }
        }
        /// <summary>
        /// timestamp0 and timestamp1 (tags 47 and 48) are strings, so no time conversion or
        /// validation happens here.
        /// </summary>
        private string _timestamp0 = "";
        [global::ProtoBuf.ProtoMember(47, IsRequired = false, Name = @"timestamp0", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string timestamp0
        {
            get { return _timestamp0; }
            set { _timestamp0 = value; }
        }
        private string _timestamp1 = "";
        [global::ProtoBuf.ProtoMember(48, IsRequired = false, Name = @"timestamp1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string timestamp1
        {
            get { return _timestamp1; }
            set { _timestamp1 = value; }
        }
        /// <summary>
        /// double0 to double2 (tags 49 to 51) start at 0.0 and are omitted while they equal that
        /// default. A reader therefore cannot tell a stored 0.0 from a field that was never set.
        /// </summary>
        private double _double0 = default(double);
        [global::ProtoBuf.ProtoMember(49, IsRequired = false, Name = @"double0", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(double))]
        public double double0
        {
            get { return _double0; }
            set { _double0 = value; }
        }
        private double _double1 = default(double);
        [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name = @"double1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(double))]
        public double double1
        {
            get { return _double1; }
            set { _double1 = value; }
        }
        private double _double2 = default(double);
        [global::ProtoBuf.ProtoMember(51, IsRequired = false, Name = @"double2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(double))]
        public double double2
        {
            get { return _double2; }
            set { _double2 = value; }
        }
        /// <summary>
        /// yellowPageInfo and yellowPageUrl take tags 52 and 53, the highest used here. An added
        /// member must take a number not already used in this contract, or it will collide on the
        /// wire.
        /// </summary>
        private string _yellowPageInfo = "";
        [global::ProtoBuf.ProtoMember(52, IsRequired = false, Name = @"yellowPageInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string yellowPageInfo
        {
            get { return _yellowPageInfo; }
            set { _yellowPageInfo = value; }
        }
        private string _yellowPageUrl = "";
        [global::ProtoBuf.ProtoMember(53, IsRequired = false, Name = @"yellowPageUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string yellowPageUrl
        {
            get { return _yellowPageUrl; }
            set { _yellowPageUrl = value; }
        }

        /// <summary>
        /// Holds tags read from the wire that this contract does not map. A received record can
        /// then be written back out with them intact. The holder is created only when protobuf-net
        /// asks with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// ProtoEnum fixes the wire values at 1 and 2. Renaming a member keeps compatibility, but
        /// changing its Value does not.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"Operation")]
        public enum Operation
        {
            [global::ProtoBuf.ProtoEnum(Name = @"EDIT", Value = 1)]
            EDIT = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"DELETE", Value = 2)]
            DELETE = 2
        }


    }
}//namespace pushserver.protocol
