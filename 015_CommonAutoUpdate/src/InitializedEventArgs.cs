/*
 * Read-only event data giving the outcome of initialization as a step result plus an optional
 * exception; Exception stays null when none is passed.
 */
using System;

namespace CommonAutoUpdate
{
    public class InitializedEventArgs : EventArgs
    {
        private UpdateStepResult m_Result = UpdateStepResult.Default;
        private Exception m_Exception = null;

        public InitializedEventArgs(UpdateStepResult result, Exception exception)
        {
            m_Result = result;
            if (exception != null)
                m_Exception = exception;
        }

        public UpdateStepResult Result
        {
            get { return m_Result; }
        }

        public Exception Exception
        {
            get { return m_Exception; }
        }
    }
}
