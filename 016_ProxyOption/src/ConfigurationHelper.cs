/*
 * Keeps one shared .NET Configuration object and hands it to the objects that read and write
 * settings through it. LoadGobalConfig is the startup path. It opens the executable's own .config
 * into LocalConfiguration and uses those settings to find the shared settings file. If that file
 * is missing, it copies it from the startup folder. LoadEx then opens the shared file, stores it
 * in m_Configuration and assigns it to every registered IConfiguration object. Callers change
 * values through those objects and call Save, which writes m_Configuration back to disk. Most
 * methods catch exceptions, write the message to the console and return false.
 */
namespace ProxyOption
{
    using System;
    using System.IO;
    using System.Configuration;
    using System.Windows.Forms;
    using System.Collections;

    /// <summary>
    /// ConfigurationHelper 配置类
    /// </summary>
    public sealed class ConfigurationHelper
    {
        /// <summary>
        /// Created lazily by Instance and guarded by m_LockObject, so there is one helper per
        /// process.
        /// </summary>
        private static ConfigurationHelper m_Instance = null;
        private static Object m_LockObject = new Object();
        /// <summary>
        /// Holds the Configuration from the most recent successful Load or LoadEx. It is null until
        /// one of them succeeds, and Save depends on it.
        /// </summary>
        private Configuration m_Configuration = null;
        /// <summary>
        /// Holds the objects that receive m_Configuration on each LoadEx. Items go in only through
        /// Register, so the cast to IConfiguration in LoadEx always holds.
        /// </summary>
        private ArrayList m_RegistedCollection = new ArrayList();

        private ConfigurationHelper()
        {
            // Registering here means LoadEx always fills ProxyConfiguration, even if nothing else
            // calls Register.
            m_RegistedCollection.Add(ProxyConfiguration.Instance);
            //默认已经注册的ProxyConfiguration类
        }

        /// <summary>
        /// 创建ConfigurationHelper的静态的实例
        /// </summary>
        public static ConfigurationHelper Instance
        {
            get
            {
                // Double-checked locking: this outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both saw null from each constructing
                // one.
                if (m_Instance == null)
                {
                    lock (m_LockObject)
                    {
                        if (m_Instance == null)
                            m_Instance = new ConfigurationHelper();
                    }
                }
                return m_Instance;
            }
        }

        /// <summary>
        /// 注册配置类,LoadEx时为其设置共用的Configuration
        /// </summary>
        /// <param name="configuration">配置类的实例</param>
        public void Register(IConfiguration configuration)
        {
            // Duplicates are not checked; a duplicate is just assigned twice. An object registered
            // after LoadEx has no configuration until LoadEx runs again.
            m_RegistedCollection.Add(configuration);
        }

        /// <summary>
        /// 配置文件类的当前实例
        /// </summary>
        public Configuration Configuration
        {
            get
            {
                return m_Configuration;
            }
        }


        /// <summary>
        /// 打开当前程序运行的缺省配置文件(<文件名>.config文件)
        /// </summary>
        public bool Load()
        {
            // The empty string selects the executable's default config branch in Load(string).
            return Load("");
        }

        /// <summary>
        /// 指定配置文件的全路径名,并打开该配置文件
        /// </summary>
        /// <param name="configFileName">指定配置文件的名称</param>
        /// <returns>true 连接成功;false 连接不成功</returns>
        public bool Load(string configFileName)
        {
            bool isSuccessed = false;
            try
            {
                if (string.IsNullOrEmpty(configFileName))//打开缺省配置文件
                {
                    // ConfigurationUserLevel.None opens the application-level file, not a per-user
                    // file.
                    m_Configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                }
                else//打开指定配置文件
                {
                    ExeConfigurationFileMap fileMap = new ExeConfigurationFileMap();
                    fileMap.ExeConfigFilename = configFileName;
                    m_Configuration = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
                }
                isSuccessed = true;
            }
            catch (System.Exception e)
            {
                // If the open throws, the assignment never happens, so m_Configuration keeps its
                // previous value.
                System.Console.WriteLine("打开缺省配置文件出现异常:" + e.Message);
            }
            return isSuccessed;
        }

        /// <summary>
        /// 指定配置文件的全路径名,并返回打开的Configuration类的实例
        /// </summary>
        /// <param name="configFileName">指定配置文件的名称</param>
        /// <param name="configuration">返回Configuration类的当前实例</param>
        /// <returns>true 连接成功;false 连接不成功</returns>
        public bool Load(string configFileName, ref Configuration configuration)
        {
            bool isSuccessed = false;
            try
            {
                // Delegates to Load(string), so m_Configuration is updated as well. On failure the
                // ref argument is left untouched.
                if (Load(configFileName))
                {
                    configuration = m_Configuration;
                    isSuccessed = true;
                }
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine("打开缺省配置文件出现异常:" + e.Message);
            }
            return isSuccessed;
        }

        /// <summary>
        /// 加载全局配置文件,并设置到每个已注册的配置类
        /// </summary>
        /// <returns></returns>
        public bool LoadEx()
        {
            // The path is built from the executable config's appSettings, so
            // LocalConfiguration.Instance.Configuration must already be set. LoadGobalConfig sets
            // it first.
            return LoadEx(LocalConfiguration.Instance.GobalCFGFullPath);
        }

        /// <summary>
        /// 加载指定配置文件,并设置到每个已注册的配置类
        /// </summary>
        /// <param name="configFileName"></param>
        /// <returns></returns>
        public bool LoadEx(string configFileName)
        {
            bool isSuccessed = false;
            try
            {
                ExeConfigurationFileMap fileMap = new ExeConfigurationFileMap();
                fileMap.ExeConfigFilename = configFileName;
                // Unlike Load(string), this always uses a mapped file; there is no default-config
                // branch.
                m_Configuration = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
                //为每个已注册的数据类,设置配置  类
                IConfiguration entity;
                // This runs only after the open succeeded, so a failed open leaves every
                // registered object on its old configuration. All of them share this one object,
                // so values set through them are written out by Save.
                foreach (object item in m_RegistedCollection)
                {
                    entity = (IConfiguration)item;
                    entity.Configuration = m_Configuration;
                }
                isSuccessed = true;
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine("打开缺省配置文件出现异常:" + e.Message);
            }
            return isSuccessed;
        }

        /// <summary>
        /// 加载套餐数据总配置文件类
        /// </summary>
        /// <returns></returns>
        public bool LoadGobalConfig()
        {
            bool isSuccessed = false;
            try
            {

                //配置当前套餐编辑工具配置文件类
                string cfgFileName = Application.ExecutablePath + ".config";
                // The executable's own config path, for example C:\App\Tool.exe becomes
                // C:\App\Tool.exe.config.
                ExeConfigurationFileMap fileMap = new ExeConfigurationFileMap();
                fileMap.ExeConfigFilename = cfgFileName;
                // This must run before the path properties below, because each of them reads
                // appSettings from this configuration.
                LocalConfiguration.Instance.Configuration = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
                //加载当前套餐编辑工具的数据文件类

                //开始检测套餐数据文件是否存在
                string abspath = LocalConfiguration.Instance.GobalCFGABSPath;
                // The copy source is a file with the configured name in the application's startup
                // folder.
                string fromabsolutefile = Path.Combine(Application.StartupPath, LocalConfiguration.Instance.GobalCFGFileName);
                bool isExisted = File.Exists(LocalConfiguration.Instance.GobalCFGFullPath);
                // An existing shared file is never overwritten; the copy happens only when it is
                // absent.
                if (!isExisted)
                {
                    // CreateDirectory does nothing if the folder exists. File.Copy throws if the
                    // source is missing, and the catch below reports that as false.
                    Directory.CreateDirectory(abspath);
                    File.Copy(fromabsolutefile, LocalConfiguration.Instance.GobalCFGFullPath);
                    isExisted = File.Exists(LocalConfiguration.Instance.GobalCFGFullPath);
                    // Checks again after the copy, and returns false if the file still is not
                    // there.
                    if (!isExisted)
                    {
                        System.Console.WriteLine("系统配置文件缺失,请检查系统!");
                        return isSuccessed;
                    }
                }
                // Goes through the singleton, which is this same instance, to open the shared file
                // and assign it to the registered objects.
                isSuccessed = ConfigurationHelper.Instance.LoadEx();
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine("系统启动过程中出现异常:" + e.Message);
            }
            return isSuccessed;
        }


        /*
         * ConfigurationSaveMode_Full 默认行为,该方法使用所有元素的当前值重写整个文件
         * ConfigurationSaveMode_Minimal 该方法只使用与默认值不同的属性值重写文件
         * ConfigurationSaveMode_Modified 该方法只使用自读入后发生变化且与默认值不同的属性值重写文件 */
        /// <summary>
        /// 保存Configuration对象中的内容至配置文件中
        /// </summary>
        /// <returns>保存成功返回true,否则false</returns>
        public bool Save()
        {
            // Modified writes only values changed since reading that also differ from their
            // defaults.
            return Save(ConfigurationSaveMode.Modified);
        }

        /// <summary>
        /// 保存Configuration对象中的内容至配置文件中
        /// </summary>
        /// <param name="CSM"> ConfigurationSaveMode 往文件存储数据的类型
        /// ConfigurationSaveMode_Full 默认行为,该方法使用所有元素的当前值重写整个文件
        /// ConfigurationSaveMode_Minimal 该方法只使用与默认值不同的属性值重写文件
        /// ConfigurationSaveMode_Modified 该方法只使用自读入后发生变化且与默认值不同的属性值重写文件
        /// </param>
        /// <returns>保存成功返回true,否则false</returns>
        public bool Save(ConfigurationSaveMode CSM)
        {
            bool isSuccessed = false;
            try
            {
                // If no load has succeeded, m_Configuration is null; the exception is caught and
                // false is returned.
                m_Configuration.Save(CSM);
                // Refresh's own return value is ignored, so the result of Save reflects only the
                // write.
                Refresh(); 
                isSuccessed = true;
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine("保存Configuration过程中出现异常:" + e.Message);
            }
            return isSuccessed;
        }

        /// <summary>
        /// 刷新appSettings配置节,下次读取时从文件重新加载
        /// </summary>
        /// <returns>成功,返回true;否则false</returns>
        public bool Refresh()
        {
            return Refresh("appSettings");
        }

        /// <summary>
        /// 刷新指定配置节,下次读取时从文件重新加载
        /// </summary>
        /// <param name="sectionName"></param>
        /// <returns></returns>
        public bool Refresh(string sectionName)
        {
            bool isSuccessed = false;
            try
            {
                // Drops the cached copy of the section that ConfigurationManager keeps for the
                // application. The m_Configuration object itself is not reloaded.
                ConfigurationManager.RefreshSection(sectionName);
                isSuccessed = true;
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine("刷新Configuration过程中出现异常:" + e.Message);
            }
            return isSuccessed;
        }
    }
}
