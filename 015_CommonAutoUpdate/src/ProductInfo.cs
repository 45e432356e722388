/*
 * Holds one product as the version check returns it: name, latest version, where to get the file
 * list, whether download or update is forced, and where the product lives and starts. Every field
 * starts as an empty string or false. ToString puts every field into one line.
 */
using System;

namespace CommonAutoUpdate
{
    /// <summary>
    /// 版本检测返回的产品信息(//UpdateInfo//Product 节点)
    /// </summary>
    public class ProductInfo
    {
        #region 字段成员
        private string m_Name = string.Empty;
        private string m_Version = string.Empty;
        private string m_Url = string.Empty;
        private bool m_ForceDownload = false;
        private bool m_ForceUpdate = false;
        private string m_ProductBasePath = string.Empty;
        private string m_ProductEntry = string.Empty;
        #endregion

        #region 属性成员
        /// <summary>
        /// 产品名称
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>
        /// 服务器上的最新版本号
        /// </summary>
        public string Version
        {
            get { return m_Version; }
            set { m_Version = value; }
        }

        /// <summary>
        /// 获取升级文件列表的地址
        /// </summary>
        public string Url
        {
            get { return m_Url; }
            set { m_Url = value; }
        }

        /// <summary>
        /// Defaults to false, as does ForceUpdate.
        /// </summary>
        public bool ForceDownload
        {
            get { return m_ForceDownload; }
            set { m_ForceDownload = value; }
        }

        /// <summary>
        /// 是否必须升级后方可使用
        /// </summary>
        public bool ForceUpdate
        {
            get { return m_ForceUpdate; }
            set { m_ForceUpdate = value; }
        }

        public string ProductBasePath
        {
            get { return m_ProductBasePath; }
            set { m_ProductBasePath = value; }
        }

        /// <summary>
        /// 升级完成后的启动项(SETUP.EXE、DBPATCH.EXE、UPDATEPATCH.EXE或产品入口)
        /// </summary>
        public string ProductEntry
        {
            get { return m_ProductEntry; }
            set { m_ProductEntry = value; }
        }
        #endregion

        public override string ToString()
        {
            return string.Format("Name={0},Version={1},Url={2},ForceDownload={3},ForceUpdate={4},ProductBasePath={5},ProductEntry={6}",
                m_Name, m_Version, m_Url, m_ForceDownload, m_ForceUpdate, m_ProductBasePath, m_ProductEntry);
        }
    }
}
