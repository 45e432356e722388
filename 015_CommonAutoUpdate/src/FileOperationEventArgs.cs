/*
 * Read-only event data for a file operation step, carrying a step result, the affected download
 * file list and any exception, all set once in the constructor.
 */
using System; using System.Collections.Generic; using System.Linq; using System.Text; namespace CommonAutoUpdate {
    public class FileOperationEventArgs : EventArgs {
        private UpdateStepResult m_Result = UpdateStepResult.Default;
        private List<DownLoadFileInfo> m_DownLoadFiles = null;
        private Exception m_Exception = null;
        public FileOperationEventArgs(UpdateStepResult result, List<DownLoadFileInfo> downLoadFiles, Exception exception) {
            m_Result = result;
            // The list is kept by reference, so later changes the caller makes to it show through
            // DownLoadFiles; null arguments leave the properties null.
            if (downLoadFiles != null)
                m_DownLoadFiles = downLoadFiles;
            if (exception != null)
                m_Exception = exception;
        }
        public UpdateStepResult Result {
            get { return m_Result; }
        }
        public List<DownLoadFileInfo> DownLoadFiles {
            get { return m_DownLoadFiles; }
        }
        public Exception Exception {
            get { return m_Exception; }
        }
    }
}
