/*
 * Event data for progress reporting. UpdateProgEventArgs carries a bare integer, while
 * UpdateFileEventArgs pairs a progress value with the file item being handled and the kind of
 * update step.
 */
using System;

namespace CommonAutoUpdate
{
    public class UpdateProgEventArgs : EventArgs
    {
        private int _iProgValue;
        /// <summary>
        /// The value is stored unchecked, so any int, including negatives or values above 100,
        /// reaches handlers unchanged.
        /// </summary>
        public UpdateProgEventArgs(int progValue)
        {
            _iProgValue = progValue;
        }
        public int ProgValue
        {
            get
            {
                return _iProgValue;
            }
        }
    }

    public class UpdateFileEventArgs : EventArgs
    {
        private int m_ProgressValue;
        private RelationItemForFile m_RelationItemForFile = null;
        private EnumUpdateFileType m_EnumUpdateFileType = EnumUpdateFileType.Backup;

        /// <summary>
        /// Without an explicit type this overload marks the event as a Backup step, the same as the
        /// field default.
        /// </summary>
        public UpdateFileEventArgs(RelationItemForFile relationItemForFile, int progressValue)
        {
            m_RelationItemForFile = relationItemForFile;
            m_ProgressValue = progressValue;
            m_EnumUpdateFileType = EnumUpdateFileType.Backup;
        }

        public UpdateFileEventArgs(RelationItemForFile relationItemForFile, int progressValue, EnumUpdateFileType enumUpdateFileType)
        {
            m_RelationItemForFile = relationItemForFile;
            m_ProgressValue = progressValue;
            m_EnumUpdateFileType = enumUpdateFileType;
        }

        public int ProgressValue
        {
            get { return m_ProgressValue; }
        }

        public RelationItemForFile RelationItemForFile
        {
            get { return m_RelationItemForFile; }
        }

        public EnumUpdateFileType EnumUpdateFileType
        {
            get
            {
                return m_EnumUpdateFileType;
            }
        }
    }
}
