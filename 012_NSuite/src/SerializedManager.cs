/*
 * Stores one login configuration in a binary file named Config.dat in the application folder,
 * through a single shared instance. Setting LoginInfo writes the file. Reading LoginInfo reloads
 * the file on every access, and returns a LoginConfigInfo built from six empty strings when the
 * file is missing or cannot be read. Compare checks two configurations field by field.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Windows.Forms;

namespace NSuite
{
    class SerializedManager
    {
        private static SerializedManager instance = new SerializedManager();

        private static readonly object synRoot = new object();

        /// <summary>
        /// The path is fixed when the object is built, so every read and write of LoginInfo uses
        /// the same file.
        /// </summary>
        private string strPath = Application.StartupPath + @"\Config.dat";
        private FileStream fs = null;

        public LoginConfigInfo LoginInfo
        {
            get
            {
                if (Deserialize())
                {
                    return m_LoginInfo;
                }
                else
                {
                    LoginConfigInfo NullInfo = new LoginConfigInfo("", "", "","","","");
                    return NullInfo;
                }
            }
            set
            {
                m_LoginInfo = value;
                Serialize();
            }

        }
        private LoginConfigInfo m_LoginInfo = null;

        public static SerializedManager Instance
        {
            get
            {
                // The static initializer already creates instance, so the getter returns that
                // object; the locked double check only builds a new one if the field is null.
                if (instance == null)
                {
                    lock (synRoot)
                    {
                        if (instance == null)
                        {
                            instance = new SerializedManager();
                        }
                    }
                }
                return instance;
            }
        }
        private SerializedManager()
        {

        }

        /// <summary>
        /// 反序列化时只允许配置类型
        /// </summary>
        private sealed class ConfigInfoBinder : SerializationBinder
        {
            /// <summary>
            /// Deserialization resolves only ConfigInfoTemp and string by full type name. Any other
            /// type in the stream throws SerializationException, which Deserialize catches and
            /// reports as failure.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(ConfigInfoTemp).FullName)
                {
                    return typeof(ConfigInfoTemp);
                }
                if (typeName == typeof(string).FullName)
                {
                    return typeof(string);
                }
                throw new SerializationException("不允许的类型: " + typeName);
            }
        }

        private void Serialize()
        {
            CommonLogger.Logger.DEBUG("ConfigManager", "Serialize".PadRight(30), "执行序列化操作", "");
            // The six LoginInfo fields are copied into a ConfigInfoTemp, and that object is what
            // gets written. m_LoginInfo must not be null, so setting LoginInfo to null throws
            // here.
            ConfigInfoTemp LoginTemp = new ConfigInfoTemp(m_LoginInfo.LoginIDType, m_LoginInfo.LoginID, m_LoginInfo.LoginName, m_LoginInfo.LoginPwd, m_LoginInfo.CompanyAlias, m_LoginInfo.AgentNum);
            if (LoginTemp != null)
            {
                // FileMode.Create replaces any existing file, so only the latest configuration is
                // kept.
                using (fs = new FileStream(strPath, FileMode.Create))
                {
                    //BinaryFormatter bFormatter为序列化二进制文件的实例
                    BinaryFormatter bFormatter = new BinaryFormatter();
                    //序列化到指定目标
                    bFormatter.Serialize(fs, LoginTemp);
                    //将缓冲区中的数据写入文件
                    fs.Flush();
                    //关闭流
                    fs.Close();
                }
            }
        }

        private bool Deserialize()
        {
            CommonLogger.Logger.DEBUG("ConfigManager", "Deserialize".PadRight(30), "执行反序列化操作", "");
            ConfigInfoTemp LoginTemp = null;
            // The field is cleared first, so a failed read never leaves an earlier configuration
            // behind.
            m_LoginInfo = null;
            if (!File.Exists(strPath))
                return false;
            // The file is opened outside the try, so an error while opening, such as a locked
            // file, reaches the LoginInfo caller instead of returning false.
            using (fs = new FileStream(strPath, FileMode.Open))
            {
                try
                {
                    BinaryFormatter bFormatter = new BinaryFormatter();
                    bFormatter.Binder = new ConfigInfoBinder();
                    LoginTemp = (ConfigInfoTemp)bFormatter.Deserialize(fs);
                    m_LoginInfo = new LoginConfigInfo(LoginTemp.A, LoginTemp.B, LoginTemp.C, LoginTemp.D, LoginTemp.E, LoginTemp.F);

                }
                catch (Exception e)
                {
                    CommonLogger.Logger.ERROR("SerializedManager", "Deserialize".PadRight(30), e.ToString(), "反序列化");
                    return false;
                }

            }
            return true;
        }

        public bool Compare(LoginConfigInfo L1, LoginConfigInfo L2)
        {
            bool bResult=false;
            // Each of the six fields is compared with ==, and a null L1 or L2 throws
            // NullReferenceException.
            if ((L1.LoginID == L2.LoginID) && (L1.LoginIDType == L2.LoginIDType)
                && (L1.LoginName == L2.LoginName) && (L1.LoginPwd == L2.LoginPwd)
                && (L1.CompanyAlias == L2.CompanyAlias) && (L1.AgentNum == L2.AgentNum))
            {
                 bResult=true;
            }
            return bResult;
        }
    }
}
