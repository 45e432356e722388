/*
 * Read-only event data for the file-list step: a step result, the files to download, the raw XML
 * text and any exception. The constructor sets all of them once, and the class exposes them
 * through getters.
 */
using System;
using System.Collections.Generic;

namespace CommonAutoUpdate
{
    public class FileListGetEventArgs : EventArgs
    {
        private UpdateStepResult m_Result = UpdateStepResult.Default;
        private List<DownLoadFileInfo> m_DownLoadFiles = null;
        private string m_RawXML = string.Empty;
        private Exception m_Exception = null;

        public FileListGetEventArgs(UpdateStepResult result, List<DownLoadFileInfo> downLoadFiles, string rawXML, Exception exception)
        {
            m_Result = result;
            // A null list or exception leaves the field at its null default. A null rawXML is
            // stored as is, so RawXML can return null despite the empty-string initializer.
            if (downLoadFiles != null)
                m_DownLoadFiles = downLoadFiles;
            m_RawXML = rawXML;
            if (exception != null)
                m_Exception = exception;
        }

        public UpdateStepResult Result
        {
            get { return m_Result; }
        }

        public List<DownLoadFileInfo> DownLoadFiles
        {
            get { return m_DownLoadFiles; }
        }

        public string RawXML
        {
            get { return m_RawXML; }
        }

        public Exception Exception
        {
            get { return m_Exception; }
        }
    }
}
