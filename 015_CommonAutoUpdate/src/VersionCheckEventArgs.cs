/*
 * Read-only event data for the version check step: a step result, the product info, the raw XML
 * text and any exception, all set once by the constructor.
 */
using System;

namespace CommonAutoUpdate
{
    public class VersionCheckEventArgs : EventArgs
    {
        private UpdateStepResult m_Result = UpdateStepResult.Default;
        private ProductInfo m_ProductInfo = null;
        private string m_RawXML = string.Empty;
        private Exception m_Exception = null;

        public VersionCheckEventArgs(UpdateStepResult result, ProductInfo productInfo, string rawXML, Exception exception)
        {
            m_Result = result;
            if (productInfo != null)
                m_ProductInfo = productInfo;
            // Unlike the null-guarded product info and exception, rawXML is copied even when null.
            // That replaces the empty-string default, so RawXML may return null.
            m_RawXML = rawXML;
            if (exception != null)
                m_Exception = exception;
        }

        public UpdateStepResult Result
        {
            get { return m_Result; }
        }

        public ProductInfo ProductInfo
        {
            get { return m_ProductInfo; }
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
