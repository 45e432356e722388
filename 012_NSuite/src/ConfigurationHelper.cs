/*
 * Loads, saves and refreshes a shared System.Configuration.Configuration object through a lazily
 * created singleton, and hands the loaded object to registered IConfiguration objects.
 * LoadGobalConfig is the startup path. It reads the executable's own .config into
 * LocalConfiguration and uses its settings to find a global config file. When that file is
 * missing, it copies a template from beside the executable into place. It then calls LoadEx, which
 * opens that file and gives it to ProxyConfiguration. Edits made through ProxyConfiguration's
 * setters change that same object, so Save writes them to disk, and failures inside the try blocks
 * are printed to the console and returned as false.
 */
using System;
using System.Configuration;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using System.IO;

namespace NSuite
{
    /// <summary>
    /// ConfigurationHelper的摘要说明。
    /// </summary>
    public sealed class ConfigurationHelper
    {

        /// <summary>
        /// Null until a Load or LoadEx succeeds. A failed open leaves the previous value in place,
        /// because the assignment is skipped when the open throws.
        /// </summary>
        private Configuration m_Configuration = null;
        private ArrayList m_RegistedCollection = new ArrayList();
        private ConfigurationHelper()
		{
            // Creating this singleton therefore also creates ProxyConfiguration's singleton, which
            // LoadEx later updates.
            m_RegistedCollection.Add(ProxyConfiguration.Instance);
		}

        private static ConfigurationHelper m_Instance = null;
        private static object m_LockObject = new object();
        public static ConfigurationHelper Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists.
                // The inner test stops a thread that waited on the lock from building a second
                // instance.
                if (m_Instance == null)
                {
                    Monitor.Enter(m_LockObject);
                    try
                    {
                        if (m_Instance == null)
                            m_Instance = new ConfigurationHelper();
                    }
                    finally
                    {
                        Monitor.Exit(m_LockObject);
                    }
                }
                return m_Instance;
            }
        }

        public Configuration Configuration
        {
            get { return m_Configuration; }
		}
		
		/// <summary>
        /// 获取标准的配置文件已经被映射成为Configuration，缺省的配置文件必须和EXE在统一路径下
        /// 配置文件的格式:appName.exe.config
        /// </summary>
        /// <returns>是否成功</returns>
        public bool Load()
		{
			// An empty name makes Load(string) open the running executable's own config rather
			// than a mapped file.
			return Load("");
        }
		/// <summary>
        /// 获取标准的配置文件已经被映射成为Configuration
        /// </summary>
        /// <param name="configFileName">配置文件的全程，一般情况下格式为：appName.exe.config</param>
        /// <returns>是否成功</returns>
		public bool Load(string configFileName)
		{
			bool bReturn = false;
			try
			{
				// Neither branch hands the new object to the registered IConfiguration objects, so
				// ProxyConfiguration keeps whatever LoadEx last gave it.
				if (string.IsNullOrEmpty(configFileName))
				{
					m_Configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
				}
				else
				{
                    ExeConfigurationFileMap fileMap = new ExeConfigurationFileMap();
                    fileMap.ExeConfigFilename = configFileName;
					m_Configuration = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
				}
                bReturn = true;
			}
			catch(Exception ex)
			{
                Console.WriteLine(@"打开缺省配置文件出现异常:"+ex.Message);
			}
			return bReturn;
		}
		/// <summary>
        /// 获取标准的配置文件已经被映射成为Configuration
        /// </summary>
        /// <param name="configFileName">配置文件的全程，一般情况下格式为：appName.exe.config</param>
        /// <param name="configuration">保持当前的Configuration</param>
        /// <returns>是否成功</returns>
		public bool Load(string configFileName, ref Configuration configuration)
		{
			bool bReturn = false;
			try
			{
                // The ref argument is assigned only when loading succeeds, so on failure the
                // caller keeps its old value.
                if (Load(configFileName))
                {
                    configuration = m_Configuration;
                    bReturn = true;
                }
			}
            catch (Exception ex)
            {
                Console.WriteLine(@"打开缺省配置文件出现异常:" + ex.Message);
            }
			return bReturn;
        }
		
        /// <summary>
        /// 使用自定义的配置文件加载Configuration
        /// </summary>
        /// <returns>是否成功</returns>
        public bool LoadEx()
        {
            // The path property reads LocalConfiguration's appSettings, so its Configuration must
            // already be set, as LoadGobalConfig does. This read is outside any try, so an error
            // here reaches the caller.
            return LoadEx(LocalConfiguration.Instance.GobalCFGFullPath);
        }
		/// <summary>
        /// 使用自定义的配置文件加载Configuration
        /// </summary>
        /// <param name="configFileName">全称带路径文件名</param>
        /// <returns>是否成功</returns>
		public bool LoadEx(string configFileName)
		{
			bool bReturn = false;
			try
			{
                ExeConfigurationFileMap fileMap = new ExeConfigurationFileMap();
                fileMap.ExeConfigFilename = configFileName;
				m_Configuration = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
                // Every registered object receives this same instance, so values they set are the
                // ones Save later writes.
                foreach (IConfiguration _iConfiguration in m_RegistedCollection)
                {
                    _iConfiguration.Configuration = m_Configuration;
                }
                bReturn = true;
			}
            catch (Exception ex)
            {
                Console.WriteLine(@"打开缺省配置文件出现异常:" + ex.Message);
            }
			return bReturn;
        }
        /// <summary>
        /// 获得公共的配置文件的路径
        /// </summary>
        /// <returns>是否成功</returns>
        public bool LoadGobalConfig()
        {
            bool bReturn = false;

            try
            {
                //1.获得应用程序的名称
                string appFullPath = Application.ExecutablePath + ".config";
                //2.创建配置文件，并分析配置文件的路径
                ExeConfigurationFileMap fileMap = new ExeConfigurationFileMap();
                fileMap.ExeConfigFilename = appFullPath;
                // This must run first, because GobalCFGABSPath, GobalCFGFileName and
                // GobalCFGFullPath below all read settings from LocalConfiguration's
                // Configuration.
                LocalConfiguration.Instance.Configuration = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);

                string gobalConfigPath = LocalConfiguration.Instance.GobalCFGABSPath;
                // Template source for the copy: a file with the global config's name in the
                // executable's startup folder.
                string gobalConfig = Path.Combine(Application.StartupPath, LocalConfiguration.Instance.GobalCFGFileName);

                // When the global file is absent, its folder is created and the template is
                // copied. File.Copy throws if the template is missing, which lands in the catch
                // below and returns false.
                if (!File.Exists(LocalConfiguration.Instance.GobalCFGFullPath))
                {
                    Directory.CreateDirectory(gobalConfigPath);
                    File.Copy(gobalConfig, LocalConfiguration.Instance.GobalCFGFullPath);

                    if (!File.Exists(LocalConfiguration.Instance.GobalCFGFullPath))
                    {
                        Console.WriteLine(@"系统配置文件缺失,请检查系统!");
                        return bReturn;
                    }

                }
                // LoadEx opens GobalCFGFullPath and pushes it to the registered objects; its
                // result becomes this method's result.
                bReturn = Instance.LoadEx();
            }
            catch (Exception ex)
            {
                Console.WriteLine(@"系统启动过程中出现异常:" + ex.Message);
            }
            return bReturn;
        }
		
        /// <summary>
        /// 保存Configuration中的配置文件
        /// </summary>
        /// <returns>是否保存成功</returns>
        public bool Save() {
            return Save(ConfigurationSaveMode.Modified);
        }
        /// <summary>
        /// 保存Configuration中的配置文件
        /// </summary>
        /// <param name="CSM">ConfigurationSaveMode</param>
        /// <returns>是否保存成功</returns>
        public bool Save(ConfigurationSaveMode CSM)
        {
            bool bReturn = false;
            try
            {
                // Modified writes only changed settings. If nothing was loaded, m_Configuration is
                // null and the resulting exception is caught, giving false.
                m_Configuration.Save(CSM);
                Refresh();
                bReturn = true;
        }
		catch(Exception ex)
			{
                Console.WriteLine(@"保存Configuration过程中出现异常:" + ex.Message);
			}
			return bReturn;
				}
		
        /// <summary>
        /// 刷新Configuration中的配置文件
        /// </summary>
        /// <returns>是否刷新成功</returns>
		public bool Refresh()
		{
            return Refresh(@"appSettings");
		}
		/// <summary>
        /// 刷新Configuration中的配置文件
        /// </summary>
        /// <returns>是否刷新成功</returns>
		public bool Refresh(string sectionName)
		{
			bool bReturn = false;
			try
			{
                // RefreshSection makes the next ConfigurationManager read of this section reload
                // it from disk. It does not alter m_Configuration or the objects that share it.
                ConfigurationManager.RefreshSection(sectionName); 
                bReturn = true;
			}
		catch(Exception ex)
			{
                Console.WriteLine(@"刷新Configuration过程中出现异常:" + ex.Message);
			}
			return bReturn;
		}
	}
}
