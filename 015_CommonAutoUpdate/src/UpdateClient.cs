/*
 * Runs one product update as a series of steps inherited from AbstractUpdateClient: Initialize,
 * CheckVersion, GetFileList, Download, CheckIntegrity, UnPack, ProcessUpdate and DeleteTempFiles.
 * Each step override reports its start and its outcome through the base class's On... methods,
 * catches its own exceptions and returns a bool. The steps pass data through shared fields:
 * CheckVersion fills m_ProductInfo and moves the temp and unpack paths into a version subfolder,
 * GetFileList fills m_DownLoadFiles, and the later steps read both. The updated copy and the
 * persisted configuration flags (IsDirty, InstalledVersion, InstallingVersion) are written only in
 * ProcessUpdate.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Xml;
using System.Collections.Generic;
using System.Windows.Forms;
using ProxyOption;
using HttpHelper = NSuite.HttpHelper;
using CryptoHelper = NSuite.CryptoHelper;

namespace CommonAutoUpdate
{
    /// <summary>
    /// UpdateClient 更新客户端终端类
    /// </summary>
    public class UpdateClient : AbstractUpdateClient, IDisposable
    {
        #region 字段成员


        /// <summary>
        /// Replaced by a new instance for each file in Download, so this field and Dispose only
        /// ever see the client of the last file.
        /// </summary>
        private WebClient m_WebClient = null;
        private string m_UpdateCheckVersionURL = string.Empty;
        private string m_ProductBasePath = string.Empty;
        private string m_ProductEntry = string.Empty;
        private string m_TempPath = string.Empty;
        private string m_UppackPath = string.Empty;
        private string m_BackupPath = string.Empty;
        private string m_LogPath = string.Empty;
        private string m_LastUpdated = string.Empty;
        private string m_ZipFileExt = string.Empty;
        private string m_UpdateFileListUrl = string.Empty;
        private string m_TempFileFullName = string.Empty;
        /// <summary>
        /// Null until CheckVersion parses a Product node. GetFileList, ProcessUpdate and
        /// DeleteTempFiles dereference it, so calling them first ends in their exception path.
        /// </summary>
        private ProductInfo m_ProductInfo = null;
        /// <summary>
        /// Filled by GetFileList and walked in order by Download, CheckIntegrity and UnPack. A
        /// public setter lets callers replace the list between steps.
        /// </summary>
        private List<DownLoadFileInfo> m_DownLoadFiles = null;
        /// <summary>
        /// The file currently being downloaded, checked or unpacked. The WebClient event handlers
        /// read it because their event arguments do not carry the file.
        /// </summary>
        private DownLoadFileInfo m_FileInfo = null;
        /// <summary>
        /// Shared counter. Download and the completion handler add one per finished file, and
        /// DownLoadFinished compares it with the list size. UnPack zeroes it and reuses it to count
        /// unpacked files.
        /// </summary>
        private int m_CurrentFileCount = 0;
        /// <summary>
        /// Handshake between Download and the WebClient callbacks. Download clears all three per
        /// file, the completion handler sets m_IsFinished in its finally block, and m_IsRight with
        /// m_CurrentException decide whether Download goes on or throws.
        /// </summary>
        private bool m_IsFinished = false;
        private bool m_IsRight = false;
        private Exception m_CurrentException = null;

        /// <summary>
        /// 存放文件关系对象的列表
        /// </summary>
        private List<RelationItemForFile> m_FileRelationItemListForAll = new List<RelationItemForFile>();
        /// <summary>
        /// Collects the copy items whose target was read-only before CopyFiles cleared that
        /// attribute. Nothing here clears it, so it keeps items from every Backup and Update call
        /// on this instance.
        /// </summary>
        private List<RelationItemForFile> m_FileRelationItemListForReadOnly = new List<RelationItemForFile>();

        #endregion

        #region 属性成员


        public List<DownLoadFileInfo> DownLoadFiles
        {
            get { return m_DownLoadFiles; }
            set { m_DownLoadFiles = value; }
        }

        public ProductInfo ProductInfo
        {
            get { return m_ProductInfo; }
        }

        public DownLoadFileInfo CurrentOperationFileInfo
        {
            get { return m_FileInfo; }
        }

        /// <summary>
        /// 判断是否所有的文件已下载成功
        /// </summary>
        public bool DownLoadFinished
        {
            get
            {
                // Only a count comparison. For example, with 3 listed files the property turns
                // true once the counter reaches 3, so it depends on the counter starting at zero
                // for this list.
                if (DownLoadFiles != null && DownLoadFiles.Count == m_CurrentFileCount)
                    return true;
                else
                    return false;
            }
        }

        public int CurrentFileCount
        {
            get { return m_CurrentFileCount; }
        }

        #endregion

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public UpdateClient() : this(
            GlobalConfiguration.Instance.ProductBasePath,
            GlobalConfiguration.Instance.ProductEntry,
            GlobalConfiguration.Instance.TempPath,
            GlobalConfiguration.Instance.UnpackPath,
            GlobalConfiguration.Instance.BackupPath,
            GlobalConfiguration.Instance.LogPath,
            GlobalConfiguration.Instance.UpdateCheckVersionURL
            )
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="productBasePath">更新文件默认存放路径</param>
        /// <param name="tempPath">临时文件下载存放的目录</param>
        /// <param name="uppackPath">解压文件存放的路径</param>
        /// <param name="backupPath">备份文件存放的路径</param>
        /// <param name="logPath">更新日志文件存放的路径</param>
        /// <param name="updateCheckVersionURL">检测版本的URL地址</param>
        public UpdateClient(string productBasePath, string productEntry, string tempPath, string uppackPath, string backupPath, string logPath, string updateCheckVersionURL)
        {
            try
            {
                m_ProductBasePath = productBasePath;

                m_ProductEntry = productEntry;

                // Path.Combine returns the second argument when it is rooted. A relative "Temp"
                // under startup path C:\App becomes C:\App\Temp, while an absolute setting is used
                // unchanged. productBasePath is not combined and is used exactly as passed.
                m_TempPath = Path.Combine(Application.StartupPath, tempPath);
                m_UppackPath = Path.Combine(Application.StartupPath, uppackPath);

                m_BackupPath = Path.Combine(Application.StartupPath, backupPath);
                m_LogPath = Path.Combine(Application.StartupPath, logPath);

                m_UpdateCheckVersionURL = updateCheckVersionURL;

                DownLoadFiles = new List<DownLoadFileInfo>();
            }
            catch (Exception ex)
            {
                // A failure here is only logged. The object is still created with whatever fields
                // were assigned before the exception, and DownLoadFiles may stay null.
                Console.WriteLine("UpdateClient new 过程出现异常    :{0}", ex.Message);
            }
        }



        public override bool Initialize(string enterpriseID)
        {
            bool result = false;
            try
            {
                // Initialized is raised with Success whenever base.Initialize returns without
                // throwing, even when it returns false. The caller must look at the returned bool
                // for that case.
                OnInitializing();
                result = base.Initialize(enterpriseID);
                OnInitialized(new InitializedEventArgs(UpdateStepResult.Success, null));
            }
            catch (Exception ex)
            {
                OnInitialized(new InitializedEventArgs(UpdateStepResult.Exception, ex));
            }
            return result;
        }

        /// <summary>
        /// 检测是否有新版本(重写父类方法)
        /// 检测到新版本需要更新,发送CheckVersionCompletedEventArgs消息
        /// </summary>
        public override bool CheckVersion()
        {
            bool result = false;
            string url = string.Empty;
            string data = string.Empty;
            try
            {


                // 兼容 _1.0.0.4 版本使用的临时解决方案，预先配置所填入的新版本标识，待更新完成后，再将标识写入已安装版本
                if (GlobalConfiguration.Instance.IsInstalled &&
                    (UtilityHelper.VerisonCompare(GlobalConfiguration.Instance.InstallingVersion, GlobalConfiguration.Instance.InstalledVersion) == 1)
                    )
                {
                    // A staged version only becomes the installed version once IsInstalled is set
                    // and it compares as newer (a comparison result of 1). Saving the
                    // configuration right away makes the promotion persist even if the check later
                    // fails.
                    GlobalConfiguration.Instance.InstalledVersion = GlobalConfiguration.Instance.InstallingVersion;
                    ConfigurationHelper.Instance.Save();
                }

                Console.WriteLine("m_UpdateCheckVersionURL = " + m_UpdateCheckVersionURL);

                OnVersionChecking();

                // The server is told which terminal, area and product type is asking and which
                // version is installed. GetFileList sends the same keys but with the version
                // offered by the server.
                NameValueCollection parameter = new NameValueCollection(10);
                parameter.Add("terminalType", GlobalConfiguration.Instance.TerminalType);
                parameter.Add("area", GlobalConfiguration.Instance.AreaName);
                parameter.Add("productType", GlobalConfiguration.Instance.ProductType);
                parameter.Add("version", GlobalConfiguration.Instance.InstalledVersion);
                bool isSend = false;
                // The proxy is used only when it is enabled and both the IP and the port pass
                // validation; otherwise the request goes out directly. Setting
                // HttpHelper.ProxyMode changes static state on the helper, and this branch never
                // sets it back.
                if (ProxyConfiguration.Instance.IsProxyEnabled &&
                    UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP) &&
                    UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort)
                    )
                {
                    HttpHelper.ProxyMode = NSuite.EnumHttpMode.Proxy;
                    isSend = HttpHelper.SendHttpRequest_POST(m_UpdateCheckVersionURL, parameter, 5 * 1000,
                        HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort,
                        ProxyConfiguration.Instance.ProxyUser,
                        ProxyConfiguration.Instance.ProxyPassword),
                        ref data);
                }
                else
                {
                    isSend = HttpHelper.SendHttpRequest_POST(m_UpdateCheckVersionURL, parameter, 5 * 1000, ref data);
                }

                // A failed send ends the step with RequestFault and no product data, so
                // m_ProductInfo keeps the value of any earlier call.
                if (!isSend)
                {
                    OnVersionChecked(new VersionCheckEventArgs(UpdateStepResult.RequestFault, null, string.Empty, null));
                    return result;
                }
                // A reply that is exactly this marker string is reported like a failed request,
                // before any XML parsing is tried.
                if ("ERROR1000" == data)
                {
                    OnVersionChecked(new VersionCheckEventArgs(UpdateStepResult.RequestFault, null, string.Empty, null));
                    return result;
                }

                XmlDocument versionDoc = new XmlDocument();
                // With no resolver, DTDs and external entities named in the reply are not fetched
                // while parsing.
                versionDoc.XmlResolver = null;
                // The reply is parsed with a UTF-8 declaration put in front of it, so the server
                // is expected to send the XML body without its own declaration. A second
                // declaration would make LoadXml throw, which ends in the Exception result.
                data = @"<?xml version=""1.0"" encoding=""UTF-8"" ?>" + data;

                versionDoc.LoadXml(data);
                XmlNode rootNode = versionDoc.DocumentElement;
                // The descendant axes match the first Product element under any UpdateInfo
                // element, whatever the nesting. Without a match the raw reply goes out with
                // XMLParseFault so it can be inspected.
                XmlNode productNode = rootNode.SelectSingleNode("//UpdateInfo//Product");
                if (productNode == null)
                {
                    OnVersionChecked(new VersionCheckEventArgs(UpdateStepResult.XMLParseFault, null, data, null));
                    return result;
                }

                m_ProductInfo = new ProductInfo();
                // Name, Version, Url, ForceDownload and ForceUpdate are required. A missing
                // attribute gives a null from the indexer, the .Value access throws, and the outer
                // catch reports Exception.
                m_ProductInfo.Name = productNode.Attributes["Name"].Value;
                m_ProductInfo.Version = productNode.Attributes["Version"].Value;
                m_ProductInfo.Url = productNode.Attributes["Url"].Value;

                // bool.Parse accepts only "true" or "false", ignoring case and surrounding white
                // space. Any other text throws and ends the step with Exception.
                m_ProductInfo.ForceDownload = bool.Parse(productNode.Attributes["ForceDownload"].Value);
                m_ProductInfo.ForceUpdate = bool.Parse(productNode.Attributes["ForceUpdate"].Value);



                // ProductBasePath and ProductEntry are optional. If either is missing, the
                // exception is swallowed and whatever was read before it is kept.
                try
                {
                    m_ProductInfo.ProductBasePath = productNode.Attributes["ProductBasePath"].Value;

                    m_ProductInfo.ProductEntry = productNode.Attributes["ProductEntry"].Value;

                    m_ProductInfo.ProductEntry = productNode.Attributes["ProductEntry"].Value;
                }
                catch (Exception ex)
                {
                    Console.WriteLine("可能使用了旧版本");
                }

                Console.WriteLine(m_ProductInfo.ToString());


                // The version string comes from the server and becomes a folder name. Both
                // resolved paths are checked to stay inside their base folder before the fields
                // are changed; otherwise InvalidDataException aborts the check.
                EnsureWithinDirectory(m_TempPath, Path.Combine(m_TempPath, m_ProductInfo.Version));
                EnsureWithinDirectory(m_UppackPath, Path.Combine(m_UppackPath, m_ProductInfo.Version));
                // The fields are changed in place, so later steps download to and unpack under the
                // version subfolder. For example, Temp becomes Temp\2.1 for version 2.1, and each
                // further call appends the version again.
                m_TempPath = Path.Combine(m_TempPath, m_ProductInfo.Version);
                m_UppackPath = Path.Combine(m_UppackPath, m_ProductInfo.Version);


                // ProcessUpdate sets IsDirty and saves it before it overwrites product files, and
                // clears it only at its very end. A flag that is still set means an earlier
                // overwrite did not finish, so this update is forced.
                if (GlobalConfiguration.Instance.IsDirty)
                {
                    m_ProductInfo.ForceUpdate = true;
                }

                // Both sides are upper-cased before the comparison. Only a result of 1 counts as
                // newer; equal or older server versions both take the VersionEqual path.
                int isNew = UtilityHelper.VerisonCompare(m_ProductInfo.Version.ToUpper(), GlobalConfiguration.Instance.InstalledVersion.ToUpper());
                if (isNew == 1) //发现新版本
                {
                    // The returned value is true only along this branch. In the equal branch the
                    // base result is thrown away and the method returns false, so callers treat
                    // false as "nothing to install" or "failed" and use the event to tell which.
                    result = base.CheckVersion();

                    if (m_ProductInfo.ForceUpdate)
                    {
                        OnVersionChecked(new VersionCheckEventArgs(UpdateStepResult.ForceUpdate, m_ProductInfo, data, null));
                    }
                    else
                    {
                        OnVersionChecked(new VersionCheckEventArgs(UpdateStepResult.VersionNoEqual, m_ProductInfo, data, null));
                    }                
                }
                else//版本一致
                {
                    base.CheckVersion();
                    OnVersionChecked(new VersionCheckEventArgs(UpdateStepResult.VersionEqual, m_ProductInfo, data, null));
                }
            }
            catch (Exception ex)
            {
                // Any parse or attribute failure ends up here. The raw reply is attached, but the
                // ProductInfo is not, even if it was partly filled.
                OnVersionChecked(new VersionCheckEventArgs(UpdateStepResult.Exception, null, data, ex));
            }
            return result;
        }

        /// <summary>
        /// 获得升级文件列表(重写父类方法)
        /// 获得文件列表完成后,发送GetFileListCompletedEventArgs消息
        /// </summary>
        public override bool GetFileList()
        {
            bool result = false;
            string url = string.Empty;
            string data = string.Empty;
            try
            {
                // Needs a successful CheckVersion first: m_ProductInfo supplies the list URL and
                // the target version, and a null object ends in the Exception result.
                OnFileListGetting();

                NameValueCollection parameter = new NameValueCollection(10);
                parameter.Add("terminalType", GlobalConfiguration.Instance.TerminalType);
                parameter.Add("area", GlobalConfiguration.Instance.AreaName);
                parameter.Add("productType", GlobalConfiguration.Instance.ProductType);
                parameter.Add("version", m_ProductInfo.Version);
                bool isSend = false;
                if (ProxyConfiguration.Instance.IsProxyEnabled && 
                    UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP) && 
                    UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort)
                    )
                {
                    HttpHelper.ProxyMode = NSuite.EnumHttpMode.Proxy;
                    // Same proxy rule as CheckVersion, but the request goes to the Url attribute
                    // of the Product node rather than to the configured check URL.
                    isSend = HttpHelper.SendHttpRequest_POST(m_ProductInfo.Url, parameter, 5 * 1000,
                        HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort,
                        ProxyConfiguration.Instance.ProxyUser,
                        ProxyConfiguration.Instance.ProxyPassword),
                        ref data);
                }
                else
                {
                    isSend = HttpHelper.SendHttpRequest_POST(m_ProductInfo.Url, parameter, 5 * 1000, ref data);
                }
                if (!isSend)
                {
                    OnFileListGetted(new FileListGetEventArgs(UpdateStepResult.RequestFault, null, string.Empty, null));
                    return result;
                }

                XmlDocument fileDoc = new XmlDocument();
                fileDoc.XmlResolver = null;
                data = @"<?xml version=""1.0"" encoding=""UTF-8"" ?>" + data;
                fileDoc.LoadXml(data);
                XmlNode rootNode = fileDoc.DocumentElement;
                XmlNodeList fileNodes = rootNode.SelectNodes("//UpdateFiles//File");
                // A reply with no File element is reported as XMLParseFault. The previous download
                // list is left untouched, because Clear runs only after this test.
                if (fileNodes == null || fileNodes.Count <= 0)
                {
                    OnFileListGetted(new FileListGetEventArgs(UpdateStepResult.XMLParseFault, null, data, null));
                    return result;
                }

                // The list is rebuilt from scratch. If an item fails while being read, the
                // exception leaves the list holding only the files read before it.
                m_DownLoadFiles.Clear();
                for (int i = 0; i < fileNodes.Count; i++)
                {
                    DownLoadFileInfo downLoadFileInfo = new DownLoadFileInfo();
                    downLoadFileInfo.ID = fileNodes.Item(i).Attributes["ID"].Value;
                    downLoadFileInfo.Name = fileNodes.Item(i).Attributes["Name"].Value;
                    downLoadFileInfo.DownLoadUrl = fileNodes.Item(i).Attributes["Url"].Value;
                    // Size must parse as an int and each of ID, Name, Url and Crc must be present;
                    // otherwise the whole step reports Exception.
                    downLoadFileInfo.FileSize = int.Parse(fileNodes.Item(i).Attributes["Size"].Value);
                    downLoadFileInfo.FileCrc = fileNodes.Item(i).Attributes["Crc"].Value;

                    // Name comes from the server and is joined to the temp folder. A name such as
                    // ..\x.zip resolves outside that folder and throws before the file is added.
                    EnsureWithinDirectory(m_TempPath, m_TempPath + Path.DirectorySeparatorChar + downLoadFileInfo.Name);

                    downLoadFileInfo.SavePath = m_TempPath;

                    m_DownLoadFiles.Add(downLoadFileInfo);
                }
                // base.GetFileList decides the return value. Success is raised with the filled
                // list whatever that value is.
                result = base.GetFileList();

                OnFileListGetted(new FileListGetEventArgs(UpdateStepResult.Success, m_DownLoadFiles, data, null));
            }
            catch (Exception ex)
            {
                OnFileListGetted(new FileListGetEventArgs(UpdateStepResult.Exception, null, data, ex));
            }
            return result;
        }

        /// <summary>
        /// 下载升级文件列表中文件(重写父类方法)
        /// 文件下载完成后,发送FileDownloadCompletedEventArgs消息
        /// </summary>
        public override bool Download()
        {
            bool result = false;
            try
            {
                // Files are fetched one at a time. Each asynchronous download is waited on before
                // the next one starts, so the shared handshake fields only ever describe one file.
                OnDownloading();

                foreach (DownLoadFileInfo downloadFile in DownLoadFiles)
                {
                    // Reset for each file, because the handlers and the hash shortcut below leave
                    // these fields set from the previous file.
                    m_IsFinished = false;
                    m_IsRight = false;
                    m_CurrentException = null;

                    m_FileInfo = downloadFile;

                    // A fresh client per file keeps the handlers bound to a single download. The
                    // previous client is not disposed here.
                    m_WebClient = new WebClient();
                    m_WebClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(m_WebClient_DownloadProgressChanged);
                    m_WebClient.DownloadFileCompleted += new AsyncCompletedEventHandler(m_WebClient_DownloadFileCompleted);

                    string url = downloadFile.DownLoadUrl;
                    // Built the same way as in GetFileList and checked again, because the list can
                    // be replaced through the public setter between steps.
                    string tempFileFullName = m_TempPath + Path.DirectorySeparatorChar + downloadFile.Name;
                    EnsureWithinDirectory(m_TempPath, tempFileFullName);

                    if (!Directory.Exists(m_TempPath)) Directory.CreateDirectory(m_TempPath);

                    // A file left over from an earlier run is reused when its MD5 matches the Crc
                    // attribute, ignoring case, which saves downloading it again.
                    if (File.Exists(tempFileFullName))
                    {
                        string md5CheckCode = string.Empty;
                        // If the hash cannot be computed, the file is downloaded again without
                        // being deleted first, and DownloadFileAsync overwrites it.
                        if (CryptoHelper.GetMD5ForFile(tempFileFullName, ref md5CheckCode))
                        {
                            // A mismatch means the file is partial or stale. It is deleted and
                            // downloaded again to the same path.
                            if (md5CheckCode.ToUpper() != downloadFile.FileCrc.ToUpper())
                            {
                                File.Delete(tempFileFullName);
                                m_WebClient.DownloadFileAsync(new Uri(url), tempFileFullName);
                            }
                            else
                            {
                                // The reused file is reported as fully downloaded and counted.
                                // m_IsFinished is set here because no WebClient callback will come
                                // for it.
                                OnProgressChanged(m_FileInfo, 100);
                                m_IsRight = true;

                                m_CurrentFileCount++;
                                OnSingleFileDownLoaded(m_FileInfo);
                                m_IsFinished = true;
                            }
                        }
                        else
                        {
                            m_WebClient.DownloadFileAsync(new Uri(url), tempFileFullName);
                        }
                    }
                    else
                    {
                        m_WebClient.DownloadFileAsync(new Uri(url), tempFileFullName);
                    }

                    // Busy wait for the completion handler. WebClient raises its events through
                    // the synchronization context captured when the download starts, which on a
                    // WinForms UI thread means through the message queue, so DoEvents is what lets
                    // the handler run and end this loop.
                    while (!m_IsFinished)
                    {
                        Console.WriteLine("!m_IsFinished");
                        System.Windows.Forms.Application.DoEvents();
                        Thread.Sleep(10);
                    }

                    // Any failure recorded by the handlers stops the whole loop. The outer catch
                    // then reports Exception with the full list, and the files after this one are
                    // not tried.
                    if (!m_IsRight)
                    {
                        Console.WriteLine("!m_IsRight m_CurrentException   :{0}", m_CurrentException);
                        throw m_CurrentException;
                    }
                }
                // Success is raised only if the counter matched the list size. Otherwise the
                // method returns false without raising a completion event.
                if (DownLoadFinished)
                {

                    result = base.Download();
                    OnAllFileDownLoaded(new FileOperationEventArgs(UpdateStepResult.Success, m_DownLoadFiles, null));
                }
            }
            catch (Exception ex)
            {
                OnAllFileDownLoaded(new FileOperationEventArgs(UpdateStepResult.Exception, m_DownLoadFiles, ex));
            }
            return result;
        }

        /// <summary>
        /// Progress events arrive on the same context as the completion event, so m_FileInfo still
        /// points at the file being fetched.
        /// </summary>
        void m_WebClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            try
            {
                OnProgressChanged(m_FileInfo, e.ProgressPercentage);
                Console.WriteLine(m_FileInfo.Name + string.Format("TotalBytesToReceive = {0},BytesReceived = {1},ProgressPercentage = {2} \n", e.TotalBytesToReceive, e.BytesReceived, e.ProgressPercentage));
            }
            catch (Exception ex)
            {
                Console.WriteLine("m_WebClient_DownloadProgressChanged " + ex.Message);

                // A failure while reporting progress is recorded so Download can see it. The
                // completion handler still runs afterwards and sets m_IsRight from the download
                // result.
                m_CurrentException = ex;
                m_IsRight = false;
            }
        }

        void m_WebClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                // A cancelled download returns without changing the result flags, and the finally
                // block still releases the wait loop in Download.
                if (e.Cancelled) return;

                // The file is counted before its error is checked. A failed file also counts, but
                // Download throws for it before DownLoadFinished is consulted.
                m_CurrentFileCount++;

                if (e.Error == null)
                {
                    Console.WriteLine("m_WebClient_DownloadFileCompleted e.Error == null");

                    // Only a real download sets IsDownLoaded. Files reused from an earlier run in
                    // Download do not get this flag.
                    m_FileInfo.IsDownLoaded = true;
                    m_IsRight = true;
                }
                else
                {
                    Console.WriteLine("m_WebClient_DownloadFileCompleted e.Error != null :  {0}", e.Error.Message);
                    m_CurrentException = e.Error;
                    m_IsRight = false;
                }

                // Raised for failed files too, so listeners must read the result from the file
                // info or wait for the all-files event.
                OnSingleFileDownLoaded(m_FileInfo);
            }
            catch (Exception ex)
            {
                Console.WriteLine("m_WebClient_DownloadFileCompleted " + ex.Message);
                m_CurrentException = ex;
                m_IsRight = false;
            }
            finally
            {
                // In finally so that the wait loop in Download ends in every case, including the
                // early return for cancellation and an exception thrown by a listener.
                m_IsFinished = true;
            }

        }



        /// <summary>
        /// 核对下载文件，确认下载的文件信息(重写父类方法)
        /// 核对文件完成后,发送CheckIntegrityCompletedEventArgs消息
        /// </summary>
        public override bool CheckIntegrity()
        {
            bool result = false;
            try
            {
                OnIntegrityChecking();

                // Stops at the first file that fails. An IntegritySuccess event is raised for each
                // file that passes, and one Success event follows once all of them have passed.
                foreach (DownLoadFileInfo file in DownLoadFiles)
                {
                    m_FileInfo = file;
                    // A file whose expected hash equals this fixed constant is reported as passing
                    // without being read from disk.
                    if (file.FileCrc.ToUpper() == "00000000000000000000000000000000")
                    {
                        OnIntegrityChecked(new FileOperationEventArgs(UpdateStepResult.IntegritySuccess, DownLoadFiles, null));
                    }
                    else
                    {
                        string md5CheckCode = string.Empty;
                        // The hash is taken of the downloaded copy in the versioned temp folder,
                        // the same path that Download wrote to.
                        if (CryptoHelper.GetMD5ForFile(m_TempPath + Path.DirectorySeparatorChar + file.Name, ref md5CheckCode))
                        {
                            if (md5CheckCode.ToUpper() == file.FileCrc.ToUpper())
                            {
                                OnIntegrityChecked(new FileOperationEventArgs(UpdateStepResult.IntegritySuccess, DownLoadFiles, null));

                            }
                            else
                            {
                                // The method returns false right away, so the files after this one
                                // are not checked.
                                OnIntegrityChecked(new FileOperationEventArgs(UpdateStepResult.IntegrityFault, DownLoadFiles, null));
                                return result;
                            }
                        }
                        else
                        {
                            OnIntegrityChecked(new FileOperationEventArgs(UpdateStepResult.IntegrityFault, DownLoadFiles, null));
                            return result;
                        }
                    }
                }
                // base.CheckIntegrity decides the return value. The final Success event is raised
                // regardless.
                result = base.CheckIntegrity();
                OnIntegrityChecked(new FileOperationEventArgs(UpdateStepResult.Success, DownLoadFiles, null));
            }
            catch (Exception ex)
            {
                // Unlike the per-file events, the exception event carries no file list.
                OnIntegrityChecked(new FileOperationEventArgs(UpdateStepResult.Exception, null, ex));
            }
            return result;
        }

        /// <summary>
        /// 解压升级文件列表中压缩包(重写父类方法)
        /// 解压文件完成后,发送UnpackCompletedEventArgs消息
        /// </summary>
        public override bool UnPack()
        {
            bool result = false;
            try
            {
                OnUnPacking();

                // The download counter is reused to number the archives being unpacked, so
                // listeners can read CurrentFileCount and CurrentOperationFileInfo while
                // unpacking.
                m_CurrentFileCount = 0;                

                for (int i = 0; i < DownLoadFiles.Count; i++)
                {
                    DownLoadFileInfo file = DownLoadFiles[i];

                    m_FileInfo = file;
                    m_CurrentFileCount++;

                    // Raised before each archive so listeners can show which file is in progress.
                    // A second event follows with its outcome.
                    OnUnPacked(new FileOperationEventArgs(UpdateStepResult.UnPackingSingleFile, DownLoadFiles, null));

                    // Every archive is extracted into the same versioned unpack folder.
                    // ProcessUpdate later copies that folder over the product as one tree.
                    if (ZipHelper.UnPack(m_TempPath + Path.DirectorySeparatorChar + file.Name, m_UppackPath))
                    {
                        OnUnPacked(new FileOperationEventArgs(UpdateStepResult.UnPackSuccess, DownLoadFiles, null));
                    }
                    else
                    {
                        // The first failing archive stops the step, and the remaining archives are
                        // not extracted.
                        OnUnPacked(new FileOperationEventArgs(UpdateStepResult.UnPackFault, DownLoadFiles, null));

                        return result;
                    }
                }
                result = base.UnPack();
                OnUnPacked(new FileOperationEventArgs(UpdateStepResult.Success, DownLoadFiles, null));
            }
            catch (Exception ex)
            {
                // Exceptions are reported as UnPackFault, not as Exception, and carry no file
                // list.
                OnUnPacked(new FileOperationEventArgs(UpdateStepResult.UnPackFault, null, ex));
            }
            return result;
        }

        /// <summary>
        /// 备份升级文件列表中列出文件修改的部分(重写父类方法)
        /// 文件备份完成后,发送FileBackupCompletedEventArgs消息
        /// </summary>
        public override bool ProcessUpdate()
        {
            bool result = false;
            string msg = string.Empty;
            try
            {
                // Order matters: backup, then IsDirty is set and saved, then the overwrite, and
                // only after success the version bookkeeping and clearing IsDirty. An interruption
                // in between leaves IsDirty set for the next CheckVersion.
                OnUpdateProcessing();

                // 计时用变量
                Stopwatch sw = new Stopwatch();

                // 当前更新项，写入不允许备份的逻辑分组，跳过备份
                if (GlobalConfiguration.Instance.NoBackupLogicID.IndexOf(m_ProductInfo.ProductEntry, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    // no action
                }
                else
                {
                    // When IsDirty is already set, the product folder may hold files from an
                    // unfinished overwrite, so no new backup is taken over the existing one.
                    if (!GlobalConfiguration.Instance.IsDirty)
                    {
                        // These events reuse OnUpdateProcessed with step codes (Backuping,
                        // BackupSuccess, Updateing and so on), so one listener follows the whole
                        // process.
                        OnUpdateProcessed(new FileOperationEventArgs(UpdateStepResult.Backuping, DownLoadFiles, null));

                        msg = string.Format("BackupHelper.CopyDirectory({1}, {2}); Backup {0}....", Environment.NewLine, m_ProductBasePath, m_BackupPath);
                        CommonLogger.Logger.DEBUG("CommonAutoUpdate", "OnUpdateProcessing".PadRight(40), msg.Replace(Environment.NewLine, ""), string.Empty);

                        sw.Start();
                        // Copies the whole product folder into the backup folder, keeping the
                        // layout of subfolders. A false result stops the update before any product
                        // file is touched.
                        bool backupresult = Backup(m_ProductBasePath, m_BackupPath);
                        sw.Stop();
                        if (!backupresult)
                        {
                            OnUpdateProcessed(new FileOperationEventArgs(UpdateStepResult.BackupFault, DownLoadFiles, null));
                            return result;
                        }

                        msg = string.Format("BackupHelper.CopyDirectory({1}, {2}); Backup {0}耗时 {3} (ms)", Environment.NewLine, m_ProductBasePath, m_BackupPath, sw.ElapsedMilliseconds);
                        Console.WriteLine(msg);
                        CommonLogger.Logger.DEBUG("CommonAutoUpdate", "OnUpdateProcessing".PadRight(40), msg.Replace(Environment.NewLine, ""), string.Empty);

                        OnUpdateProcessed(new FileOperationEventArgs(UpdateStepResult.BackupSuccess, DownLoadFiles, null));
                    }

                    // Raised whenever the entry is not in the no-backup group, whether or not a
                    // backup was taken.
                    OnUpdateProcessed(new FileOperationEventArgs(UpdateStepResult.Updateing, DownLoadFiles, null));
                }

                // 当前更新项，写入不允许直接覆盖的逻辑分组，跳过更新
                if (GlobalConfiguration.Instance.NoCopyLogicID.IndexOf(m_ProductInfo.ProductEntry, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    // no action
                }
                else
                {
                    // Saved before copying starts, so a crash in the middle of the copy leaves the
                    // flag on disk and the next CheckVersion forces the update.
                    GlobalConfiguration.Instance.IsDirty = true;
                    ConfigurationHelper.Instance.Save();

                    msg = string.Format("BackupHelper.CopyDirectory({1}, {2}); Update {0}....", Environment.NewLine, m_ProductBasePath, m_BackupPath);
                    CommonLogger.Logger.DEBUG("CommonAutoUpdate", "OnUpdateProcessing".PadRight(40), msg.Replace(Environment.NewLine, ""), string.Empty);

                    sw.Reset();
                    sw.Start();
                    // Copies the unpacked tree over the product folder, overwriting files and
                    // clearing read-only flags, as CopyFiles does.
                    bool updateresult = Update(m_UppackPath, m_ProductBasePath);
                    sw.Stop();

                    msg = string.Format("BackupHelper.CopyDirectory({1}, {2}); Update {0}耗时 {3} (ms)", Environment.NewLine, m_ProductBasePath, m_BackupPath, sw.ElapsedMilliseconds);
                    Console.WriteLine(msg);
                    CommonLogger.Logger.DEBUG("CommonAutoUpdate", "OnUpdateProcessing".PadRight(40), msg.Replace(Environment.NewLine, ""), string.Empty);

                    // A failed copy returns with IsDirty still set and still saved, so neither
                    // version field is updated.
                    if (updateresult)
                    {
                        OnUpdateProcessed(new FileOperationEventArgs(UpdateStepResult.UpdateSuccess, DownLoadFiles, null));
                    }
                    else
                    {
                        OnUpdateProcessed(new FileOperationEventArgs(UpdateStepResult.UpdateFault, DownLoadFiles, null));
                        return result;
                    }
                    // Only this branch assigns result. When the copy is skipped for the no-copy
                    // group, the method returns false even though Success is raised below.
                    result = base.ProcessUpdate();
                }
                // The group tests use IndexOf on the configured text, so a match is a
                // case-insensitive substring search. For example, the entry "B" matches a
                // configured value "A,B" at index 2.
                OnUpdateProcessed(new FileOperationEventArgs(UpdateStepResult.Success, DownLoadFiles, null));

                // 兼容 _1.0.0.4 版本使用的临时解决方案，预先配置所填入的新版本标识，待更新完成后，再将标识写入已安装版本
                if (GlobalConfiguration.Instance.NoBackupLogicID.IndexOf(m_ProductInfo.ProductEntry, StringComparison.OrdinalIgnoreCase) >= 0 ||  // 当前更新项，写入不允许备份的逻辑分组，跳过备份
                    GlobalConfiguration.Instance.NoCopyLogicID.IndexOf(m_ProductInfo.ProductEntry, StringComparison.OrdinalIgnoreCase) >= 0)       // 当前更新项，写入不允许直接覆盖的逻辑分组，跳过更新
                {
                    // When backup or copy was skipped, the new version is only staged. The next
                    // CheckVersion promotes it to InstalledVersion once IsInstalled is true.
                    GlobalConfiguration.Instance.InstallingVersion = m_ProductInfo.Version;
                    GlobalConfiguration.Instance.IsInstalled = false;
                }
                else
                {
                    // Recorded directly because the copy ran; this is what the next CheckVersion
                    // compares with the server version.
                    GlobalConfiguration.Instance.InstalledVersion = m_ProductInfo.Version;
                }

                // 所有文件处理完成后
                GlobalConfiguration.Instance.IsDirty = false;
                // Clearing IsDirty, the timestamp and the version fields are saved together in one
                // write.
                GlobalConfiguration.Instance.LastUpdated = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                ConfigurationHelper.Instance.Save();
            }
            catch (Exception ex)
            {
                OnUpdateProcessed(new FileOperationEventArgs(UpdateStepResult.Exception, null, ex));
            }
            return result;
        }

        /// <summary>
        /// 备份文件
        /// </summary>
        /// <param name="sourceDir">源目录</param>
        /// <param name="targetDir">目标目录</param>
        /// <returns></returns>
        public bool Backup(string sourceDir, string targetDir)
        {
            bool result = false;

            // GetFiles only appends, so the shared list is emptied first. Otherwise items from a
            // previous Backup or Update would be copied again.
            m_FileRelationItemListForAll.Clear();

            try
            {
                // Builds the whole source-to-target list before copying anything, and also creates
                // every target folder. Any I/O exception goes to the catch below and returns
                // false.
                GetFiles(sourceDir, targetDir);

                if (m_FileRelationItemListForAll.Count > 0)
                    CopyFiles(m_FileRelationItemListForAll, EnumUpdateFileType.Backup);

                result = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Backup exception {0}", ex.Message);
            }

            return result;
        }

        /// <summary>
        /// 更新文件
        /// </summary>
        /// <param name="sourceDir">源目录</param>
        /// <param name="targetDir">目标目录</param>
        /// <returns></returns>
        public bool Update(string sourceDir, string targetDir)
        {
            bool result = false;

            // The same list is shared with Backup, so the two cannot run at once on one instance.
            m_FileRelationItemListForAll.Clear();

            try
            {
                GetFiles(sourceDir, targetDir);

                if (m_FileRelationItemListForAll.Count > 0)
                    CopyFiles(m_FileRelationItemListForAll, EnumUpdateFileType.Update);

                result = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Backup exception {0}", ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 把源目录的所有文件和目录填入列表,指定为目标目录
        /// </summary>
        /// <param name="sourceDir">源目录</param>
        /// <param name="targetDir">目标目录</param>
        public void GetFiles(string sourceDir, string targetDir)
        {
            // Recursive walk. For a folder D with subfolder S, the files of S are added before
            // those of D, and each target path mirrors the relative path under targetDir.
            DirectoryInfo sourceDirInfo = new DirectoryInfo(sourceDir);
            DirectoryInfo targetDirInfo = new DirectoryInfo(targetDir);

            // Target folders are created while the list is built, so a folder with no files still
            // appears in the target.
            if (!targetDirInfo.Exists) Directory.CreateDirectory(targetDirInfo.FullName);

            // GetDirectories throws if the source folder does not exist, so an empty or missing
            // unpack folder ends the step with false.
            DirectoryInfo[] sourceSubDirInfos = sourceDirInfo.GetDirectories();
            foreach (DirectoryInfo subDirInfo in sourceSubDirInfos)
            {
                GetFiles(subDirInfo.FullName, targetDirInfo.FullName + Path.DirectorySeparatorChar + subDirInfo.Name);
            }

            FileInfo[] sourceFileInfos = sourceDirInfo.GetFiles();
            foreach (FileInfo sourceFileInfo in sourceFileInfos)
            {
                // Fresh FileInfo objects are made so that CopyFiles can read each target's
                // existence and attributes when it gets to that item.
                m_FileRelationItemListForAll.Add(new RelationItemForFile(new FileInfo(sourceFileInfo.FullName),
                    new FileInfo(targetDirInfo.FullName + Path.DirectorySeparatorChar + sourceFileInfo.Name)));
            }

        }

        /// <summary>
        /// 拷贝文件列表中的文件
        /// </summary>
        /// <param name="fileRelationItemList">文件关系列表</param>
        public void CopyFiles(List<RelationItemForFile> fileRelationItemList, EnumUpdateFileType enumUpdateFileType)
        {
            // Copies in list order and reports progress after each file. Any copy failure throws
            // to the caller, and the files before it stay copied.
            for (int i = 0; i < fileRelationItemList.Count; i++)
            {

                RelationItemForFile fileRelationItem = fileRelationItemList[i];
                // File.Copy with overwrite fails on a read-only target, so such targets are
                // recorded and made writable first.
                if (fileRelationItem.TargetFile.Exists &&
                    (fileRelationItem.TargetFile.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    m_FileRelationItemListForReadOnly.Add(fileRelationItem);

                    // Setting Normal replaces all attributes of the target, not just the read-only
                    // bit.
                    fileRelationItem.TargetFile.Attributes = FileAttributes.Normal;
                }

                // Overwrites any existing target. The source attributes and contents replace the
                // old file.
                File.Copy(fileRelationItem.SourceFile.FullName, fileRelationItem.TargetFile.FullName, true);

                // For example, after the 1st of 3 files this reports 33, and after the 3rd it
                // reports 100.
                OnUpdateFileProgress(new UpdateFileEventArgs(fileRelationItem, ToPercent(i + 1, fileRelationItemList.Count), enumUpdateFileType));
            }
        }

        public int ToPercent(int currentValue, int totalValue)
        {
            double d1 = Convert.ToDouble(totalValue);
            double d2 = Convert.ToDouble(currentValue);
            // Rounds the ratio to two decimals before scaling, then truncates. For 1 of 3: 0.333
            // becomes 0.33, times 100 is 33.0, cast to 33.
            double d3 = Math.Round((d2 / d1), 2) * 100;
            return (int)d3;
        }

        private static void EnsureWithinDirectory(string baseDir, string path)
        {
            // A trailing separator is forced so that the prefix test matches only real children.
            // With base C:\app\temp, the path C:\app\temp2\x does not match.
            string baseFull = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            // Both paths are fully resolved first, so .. segments are collapsed. For example,
            // C:\app\temp\..\x.zip becomes C:\app\x.zip and throws InvalidDataException.
            if (!full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidDataException("路径超出目录范围: " + path);
            }
        }


        /// <summary>
        /// Convenience overload that always takes the recursive copy branch below.
        /// </summary>
        public bool CopyDirectory(string sourceDir, string targetDir)
        {
            return CopyDirectory(sourceDir, targetDir, false);
        }

        public bool CopyDirectory(string sourceDir, string targetDir, bool isDeleteTarget)
        {
            bool result = false;
            // The false branch copies recursively here; the true branch hands the whole job to
            // BackupHelper.CopyDirectory.
            if (!isDeleteTarget)
            {
                DirectoryInfo sourceDirInfo = new DirectoryInfo(sourceDir);
                DirectoryInfo targetDirInfo = new DirectoryInfo(targetDir);

                // A backslash is appended to both paths so that C:\a and C:\ab are not taken as
                // parent and child. Copying into the source itself or into one of its children
                // throws, because the recursion would then walk into its own output.
                if ((targetDirInfo.FullName + "\\").StartsWith((sourceDirInfo.FullName + "\\"), StringComparison.CurrentCultureIgnoreCase))
                {
                    throw new Exception("父目录不能拷贝到子目录!");
                }

                if (!sourceDirInfo.Exists)
                {
                    throw new Exception("指定的源目录不存在!");
                }
                if (!targetDirInfo.Exists)
                {
                    targetDirInfo.Create();
                }
                FileInfo[] files = sourceDirInfo.GetFiles();
                for (int i = 0; i < files.Length; i++)
                {
                    // Thumbs.db is skipped, compared ignoring case.
                    if (files[i].Name.ToUpper() != "Thumbs.db".ToUpper())
                    {
                        File.Copy(files[i].FullName, targetDirInfo.FullName + Path.DirectorySeparatorChar + files[i].Name, true);
                        // Yields to the message loop between files so a UI on this thread keeps
                        // repainting during long copies.
                        Application.DoEvents();
                        Thread.Sleep(0);
                    }
                }


                // Subfolders are copied after the files of this folder, each through the
                // two-argument overload, so the recursion stays in this branch.
                DirectoryInfo[] sourceinner = sourceDirInfo.GetDirectories();

                for (int j = 0; j < sourceinner.Length; j++)
                {
                    CopyDirectory(sourceinner[j].FullName, targetDirInfo.FullName + Path.DirectorySeparatorChar + sourceinner[j].Name);
                    Application.DoEvents();
                    Thread.Sleep(0);
                }

                result = true;
            }
            else
            {
                // The result comes straight from BackupHelper. Exceptions from this branch are not
                // caught here.
                result = BackupHelper.CopyDirectory(sourceDir, targetDir, true);
            }


            return result;
        }

        /// <summary>
        /// 删除临时文件
        /// </summary>
        /// <returns></returns>
        public override bool DeleteTempFiles()
        {
            bool result = false;

            try
            {
                OnTempFilesDeleting();

                // For the no-copy group the unpacked files were never copied over the product, so
                // the folder is kept.
                if (GlobalConfiguration.Instance.NoCopyLogicID.IndexOf(m_ProductInfo.ProductEntry, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    // 当前更新项，写入不允许直接覆盖的逻辑分组，跳过更新，不作删除解压缩目录的处理   
                }
                else
                {

                    // Removes the whole versioned unpack folder with its contents. The downloaded
                    // archives in the temp folder are not touched here.
                    if (Directory.Exists(m_UppackPath)) Directory.Delete(m_UppackPath, true);
                    Application.DoEvents();
                    // Checked again after DoEvents and deleted again if it still exists.
                    if (Directory.Exists(m_UppackPath)) Directory.Delete(m_UppackPath, true);
                }

                // base.DeleteTempFiles decides the return value.
                result = base.DeleteTempFiles();

                // An exception thrown by a Success listener is swallowed, so it is not reported as
                // a second, Exception event.
                try
                {
                    OnTempFilesDeleted(new FileOperationEventArgs(UpdateStepResult.Success, DownLoadFiles, null));
                }
                catch
                {
                    // 忽略OnTempFilesDeleted异常
                }
            }
            catch (Exception ex)
            {
                OnTempFilesDeleted(new FileOperationEventArgs(UpdateStepResult.Exception, DownLoadFiles, ex));
            }
            return result;
        }

        /// <summary>
        /// Free the specified base instance object
        /// </summary>
        public void Dispose()
        {
            // Only the client of the last downloaded file is disposed; the earlier per-file
            // clients are not kept.
            if (m_WebClient != null)
                m_WebClient.Dispose();
        }
    }
}
