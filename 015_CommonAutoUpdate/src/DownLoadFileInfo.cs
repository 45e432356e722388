/*
 * Holds one file of the update file list: where it is downloaded from, its size and checksum,
 * where it is saved and whether it is done. Every field starts as an empty string, 0 or false, so
 * a new instance has no null members.
 */
using System;

namespace CommonAutoUpdate
{
    /// <summary>
    /// 升级文件列表中的一个文件(//UpdateFiles//File 节点)
    /// </summary>
    public class DownLoadFileInfo
    {
        #region 字段成员
        private string m_ID = string.Empty;
        private string m_Name = string.Empty;
        private string m_DownLoadUrl = string.Empty;
        /// <summary>
        /// Being an int, the size holds at most 2147483647 bytes.
        /// </summary>
        private int m_FileSize = 0;
        private string m_FileCrc = string.Empty;
        private string m_SavePath = string.Empty;
        /// <summary>
        /// Starts false; no member here sets it, so it changes only when a caller assigns
        /// IsDownLoaded.
        /// </summary>
        private bool m_IsDownLoaded = false;
        #endregion

        #region 属性成员
        public string ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        /// <summary>
        /// 文件名,保存在临时目录下的同名文件
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public string DownLoadUrl
        {
            get { return m_DownLoadUrl; }
            set { m_DownLoadUrl = value; }
        }

        /// <summary>
        /// 文件大小(字节)
        /// </summary>
        public int FileSize
        {
            get { return m_FileSize; }
            set { m_FileSize = value; }
        }

        /// <summary>
        /// 文件的MD5(32位十六进制),全0表示不校验
        /// </summary>
        public string FileCrc
        {
            get { return m_FileCrc; }
            set { m_FileCrc = value; }
        }

        public string SavePath
        {
            get { return m_SavePath; }
            set { m_SavePath = value; }
        }

        public bool IsDownLoaded
        {
            get { return m_IsDownLoaded; }
            set { m_IsDownLoaded = value; }
        }
        #endregion
    }
}
