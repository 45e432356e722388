/*
 * Defines error codes and messages for the SSO components and an exception type that carries a
 * numeric code. SSOErrorDefinition holds only constants, grouped in negative ranges per component,
 * with each ID constant paired with a DESC message. DVAPException keeps an ID, its own copy of the
 * message and a log-to-database flag alongside the base exception message. It supports
 * serialization by writing those values under fixed keys in GetObjectData and reading them back in
 * its protected constructor.
 */
using System;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace NSuite.UDB
{
    /// <summary>
    /// Holds constants only. The public constructor is empty, and nothing here reads instance
    /// state.
    /// </summary>
    [Serializable]
    public class SSOErrorDefinition
    {
        public SSOErrorDefinition()
        {
        }

        #region SSO项目异常
        #region SSO_ESC异常码 -1~-10
        public const int E_SSO_AUTHAndLOGON_LOGON_ERROR_ID = -1;  //SSO认证项目--不存在这个用户的异常
        public const String E_SSO_AUTHAndLOGON_LOGON_ERROR_DESC = "不存在这个用户!";

        public const int E_SSO_AUTHAndLOGON_REMOTING_ERROR_ID = -6;  //SSO认证项目--没有成功的获取SSOREMOTING配置信息的异常
        public const String E_SSO_AUTHAndLOGON_REMOTING_ERROR_DESC = "没有成功的获取SSOREMOTING配置信息!";

        public const int E_SSO_AUTHAndLOGON_GetTM_ERROR_ID = -7;  //SSO认证项目--没有成功的GetTM的异常
        public const String E_SSO_AUTHAndLOGON_GetTM_ERROR_DESC = "没有成功的GetTM!";

        public const int E_SSO_AUTHAndLOGON_OTHER_ERROR_ID = -11;  //SSO认证项目--意外错误的异常
        public const String E_SSO_AUTHAndLOGON_OTHER_ERROR_DESC = "意外错误!";

        public const int E_SSO_AUTHAndLOGON_SYSTEM_ERROR_ID = -12;  //SSO认证项目--系统错误的异常
        public const String E_SSO_AUTHAndLOGON_SYSTEM_ERROR_DESC = "系统错误！";
        #endregion

        #region SSO_SEC异常码 -21~-30
        public const int E_SSO_TokenManager_VnetKey_ERROR_ID = -21;  //SSO安全项目--VnetKey不能为空的异常
        public const String E_SSO_TokenManager_VnetKey_ERROR_DESC = "VKey不能为空!";

        public const int E_SSO_TokenManager_SPKey_ERROR_ID = -22;  //SSO安全项目--SPKey不能为空的异常
        public const String E_SSO_TokenManager_SPKey_ERROR_DESC = "SPKey不能为空!";

        public const int E_SSO_TokenManager_OTHER_ERROR_ID = -31;  //SSO安全项目--意外错误的异常
        public const String E_SSO_TokenManager_OTHER_ERROR_DESC = "意外错误!";

        public const int E_SSO_TokenManager_SYSTEM_ERROR_ID = -32;  //SSO安全项目--系统错误的异常
        public const String E_SSO_TokenManager_SYSTEM_ERROR_DESC = "系统错误！";
        #endregion

        #region SSO_KeyManager异常码 -51~-60
        public const int E_SSO_KeyManager_OTHER_ERROR_ID = -51;  //SSO秘钥管理项目异常--意外错误的异常
        public const String E_SSO_KeyManager_OTHER_ERROR_DESC = "意外错误!";

        public const int E_SSO_KeyManager_SYSTEM_ERROR_ID = -52;  //SSO秘钥管理项目异常--系统错误的异常
        public const String E_SSO_KeyManager_SYSTEM_ERROR_DESC = "系统错误！";
        #endregion

        #region SSO_Cryptogram项目异常码 -61~-70
        public const int E_SSO_Cryptogram_KEYIV_ERROR_ID = -61;  //SSO加解密项目异常--加解密key,iv不能为空的异常
        public const String E_SSO_Cryptogram_KEYIV_ERROR_DESC = "加解密KEY,IV不能为空!";

        public const int E_SSO_Cryptogram_OTHER_ERROR_ID = -71;  //SSO加解密项目异常--意外错误的异常
        public const String E_SSO_Cryptogram_OTHER_ERROR_DESC = "意外错误!";

        public const int E_SSO_Cryptogram_SYSTEM_ERROR_ID = -72;  //SSO加解密项目异常--系统错误的异常
        public const String E_SSO_Cryptogram_SYSTEM_ERROR_DESC = "系统错误！";
        #endregion

        #region SSO_LUUP项目异常码 -91~-95
        public const int E_SSO_LUUP_OTHER_ERROR_ID = -91;  //SSO_LUUP项目异常--意外错误的异常
        public const String E_SSO_LUUP_OTHER_ERROR_DESC = "意外错误!";

        public const int E_SSO_LUUP_SYSTEM_ERROR_ID = -92;  //SSO_LUUP项目异常--系统错误的异常
        public const String E_SSO_LUUP_SYSTEM_ERROR_DESC = "系统错误！";
        #endregion

        #region SSO_SERVICE项目异常码 -99以下
        /// <summary>
        /// The service codes, -99 and -100, are the lowest values defined here.
        /// </summary>
        public const int E_SSO_SERVICE_ERROR_ID = -99;  //SSO_SERVICE
        public const String E_SSO_SERVICE_ERROR_DESC = "SSO_SERVICE意外错误!";

        public const int E_SSO_SERVICE_SYSTEM_ERROR_ID = -100;  //SSO_SERVICE项目异常--系统错误的异常
        public const String E_SSO_SERVICE_SYSTEM_ERROR_DESC = "SSO_SERVICE系统错误！";
        #endregion
        #endregion
    }
    /// <summary>
    /// Exception that carries a numeric ID and a separate message string, both of which can be set
    /// again through the properties after construction.
    /// </summary>
    [Serializable]
    public class DVAPException: System.Exception, ISerializable 
    {

        /// <summary>
        /// Zero unless a constructor or the ExceptionID setter assigns it.
        /// </summary>
        private int exceptionID;
        private string exceptionMessage;
        /// <summary>
        /// Set by one constructor and written during serialization; nothing in this class reads it
        /// otherwise.
        /// </summary>
        private bool isExceptionLogToDB;
        /// <summary>
        /// Handle DVAP system exceptions.
        /// </summary>
        /// <param name="DVAPExceptionID"></param>
        /// <param name="DVAPExceptionMessage"></param>
        public DVAPException(int DVAPExceptionID, string DVAPExceptionMessage)
            : base(DVAPExceptionMessage)
        {
            // The base constructor already received the message. This keeps a separate copy that
            // the ExceptionMessage setter can change without touching the base Message.
            try
            {
                exceptionID = DVAPExceptionID;
                exceptionMessage = DVAPExceptionMessage;
            }
            catch { }
        }

        /// <summary>
        /// Handle DVAP system exceptions.
        /// </summary>
        /// <param name="DVAPExceptionID"></param>
        /// <param name="DVAPExceptionMessage"></param>
        /// <param name="isLogToDB"></param>
        public DVAPException(int DVAPExceptionID, string DVAPExceptionMessage, Boolean isLogToDB)
            : base(DVAPExceptionMessage)
        {
            try
            {
                exceptionID = DVAPExceptionID;
                exceptionMessage = DVAPExceptionMessage;
                isExceptionLogToDB = isLogToDB;
            }
            catch { }
        }
        /// <summary>
        /// The base gets no message, so Message falls back to the runtime's default text and
        /// ExceptionMessage stays null.
        /// </summary>
        public DVAPException(int DVAPExceptionID)
        {
            exceptionID = DVAPExceptionID;
        }

        /// <summary>
        /// The base exception state and the own fields are written under fixed keys. Renaming a
        /// key breaks reading back objects serialized with the old name.
        /// </summary>
        void ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // The base state is written first, so the deserialization constructor's base(info,
            // context) call finds it.
            base.GetObjectData(info, context);
            info.AddValue("exceptionID", this.exceptionID);
            info.AddValue("exceptionMessage", this.exceptionMessage);
            info.AddValue("isExceptionLogToDB", this.isExceptionLogToDB);

            // Serializable fields of this runtime type and its base classes are added by field
            // name after the fixed keys.
            Type t = this.GetType();
            System.Reflection.MemberInfo[] members = 
                System.Runtime.Serialization.FormatterServices.GetSerializableMembers(t, context);

            // Members declared by the runtime type t are skipped. Each serializable member
            // declared by a base class is added under its field name, with its value read through
            // reflection. The cast to FieldInfo holds because GetSerializableMembers returns
            // fields.
            for (int i = 0; i < members.Length; i++)
            {
                if (members[i].DeclaringType == t)
                {
                    // 忽略本类自己声明的成员
                    continue;
                }
                info.AddValue(members[i].Name,
                    ((System.Reflection.FieldInfo)members[i]).GetValue(this));
            }
        }

        /// <summary>
        /// Deserialization constructor. It reads the base state and the own keys written above.
        /// </summary>
        protected DVAPException(SerializationInfo info, StreamingContext context) 
            : base(info, context)
        {
            // SerializationInfo throws if any of these three keys, written by GetObjectData, is
            // missing.
            this.exceptionID = info.GetInt32("exceptionID");
            this.exceptionMessage = info.GetString("exceptionMessage");
            this.isExceptionLogToDB = info.GetBoolean("isExceptionLogToDB");
        }

        public int ExceptionID 
        {
            get { return exceptionID; }
            set { exceptionID = value; }
        }

        /// <summary>
        /// Once set, this can differ from the base Message, which stays as it was passed at
        /// construction.
        /// </summary>
        public string ExceptionMessage 
        {
            get { return exceptionMessage; }
            set { exceptionMessage = value; }
        }
    }
}
