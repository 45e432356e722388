/*
 * Pairs a source file with the target file it is backed up or copied to. Both are set only in the
 * constructor and have no setters, and null is not checked.
 */
using System;
using System.IO;

namespace CommonAutoUpdate
{
    /// <summary>
    /// 备份或更新时的一对文件:源文件及目标文件
    /// </summary>
    public class RelationItemForFile
    {
        private FileInfo m_SourceFile = null;
        private FileInfo m_TargetFile = null;

        public RelationItemForFile(FileInfo sourceFile, FileInfo targetFile)
        {
            m_SourceFile = sourceFile;
            m_TargetFile = targetFile;
        }

        public FileInfo SourceFile
        {
            get { return m_SourceFile; }
        }

        public FileInfo TargetFile
        {
            get { return m_TargetFile; }
        }
    }
}
