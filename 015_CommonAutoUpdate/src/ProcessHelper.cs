/*
 * Static helpers for the updater's process and directory work. ProcessHelper stops a second
 * updater instance, waits for or kills processes named after a file to be replaced, starts a
 * program and ends the current process. It logs through CommonLogger and takes names for messages
 * from GlobalConfiguration.Instance. BackupHelper either copies a directory tree file by file or
 * moves it over an existing target, restoring that target if the move fails. Ending the updater is
 * done with Process.Kill on the current process, not a normal exit.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace CommonAutoUpdate
{
    public sealed class ProcessHelper
    {
        /// <summary>
        /// 向进程用户提示和退出存在的进程
        /// 独占进程
        /// </summary>
        public static void ExclusiveProcess()
        {
            // GetProcessesByName matches on name only, so the count includes this process itself.
            // A copy with the same executable name, from any folder, pushes it above one, and the
            // copy making this check ends itself after the message.
            if (Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length > 1)
            {
                MessageBox.Show("自动升级程序已经启动,只能有一个实例运行!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Process.GetCurrentProcess().Kill();
            }
        }

        /// <summary>
        /// 互斥进程,如果需要更新的文件正在使用则进程必须被阻止
        /// 互斥进程
        /// </summary>
        public static void MutexProcess(string fileName)
        {
            while (true)
            {
                // The name looked for is the file name without its extension, e.g. a path ending
                // in Client.exe looks for processes named Client. Retry loops back to check again,
                // so the method returns only once no such process is running; Cancel ends the
                // updater.
                if (Process.GetProcessesByName(Path.GetFileNameWithoutExtension(fileName)).Length > 0)
                {
                    DialogResult result = MessageBox.Show("检测到程序:" + fileName + " 正在运行,请先关闭此程序,然后点击'重试'按钮,退出点击'取消'按钮!", "提示信息",
                                    MessageBoxButtons.RetryCancel, MessageBoxIcon.Asterisk);
                    if (result == DialogResult.Cancel)
                    {
                        Process.GetCurrentProcess().Kill();
                    }
                }
                else
                {
                    break;
                }
            }
        }

        /// <summary>
        /// 强制杀死互斥进程
        /// </summary>
        public static void ForceKillMutexProcess(string fileName)
        {
            string strMsg = string.Empty;
            try
            {
                Process[] processes = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(fileName));
                if (processes.Length > 0)
                {
                    foreach (Process process in processes)
                    {
                        process.Kill();
                    }
                }
                // The pause and second lookup kill any process of that name still listed after the
                // first pass. An exception from any Kill skips the remaining kills and is only
                // logged, so callers are not told the kill failed.
                Thread.Sleep(100);
                processes = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(fileName));
                if (processes.Length > 0)
                {
                    foreach (Process process in processes)
                    {
                        process.Kill();
                    }
                }
            }
            catch (Exception ex)
            {
                // The message names the configured ForceKillEntry, not the fileName argument.
                strMsg = string.Format("强制杀死进程{1}期间出现异常:异常信息{0}", ex.Message,
                                        GlobalConfiguration.Instance.ForceKillEntry);
                CommonLogger.Logger.ERROR("CommonAutoUpdate",
                                          "ForceKillMutexProcess".PadRight(40),
                                          strMsg, string.Empty);
            }
        }

        /// <summary>
        /// 启动一个程序
        /// </summary>
        public static void StartObject(string strObj, string strArgs)
        {
            string strMsg = string.Empty;
            try
            {
                strMsg = string.Format("启动进程{0}......", strObj);
                CommonLogger.Logger.DEBUG("CommonAutoUpdate",
                                          "StartObject".PadRight(40),
                                          strMsg, string.Empty);
                // Process.Start launches the program and returns without waiting for it. A launch
                // failure is shown to the user with the configured product name and entry path and
                // then logged, but not rethrown.
                Process.Start(strObj, strArgs);
                strMsg = string.Format("启动进程{0}完成.", strObj);
                CommonLogger.Logger.DEBUG("CommonAutoUpdate",
                                          "StartObject".PadRight(40),
                                          strMsg, string.Empty);
            }
            catch (Exception ex)
            {
                strMsg = string.Format("请确认【 {0} 】的启动路径 {1} 设置正确.",
                                        GlobalConfiguration.Instance.ProductName,
                                        GlobalConfiguration.Instance.ProductEntryFullPath);
                MessageBox.Show(strMsg,
                              GlobalConfiguration.Instance.ProductName,
                              MessageBoxButtons.OK, MessageBoxIcon.Error);
                strMsg += string.Format("异常信息{0}", ex.Message);
                CommonLogger.Logger.ERROR("CommonAutoUpdate",
                                          "StartObject".PadRight(40),
                                          strMsg, string.Empty);
            }
        }

        /// <summary>
        /// 让自己自杀,退出应用程序
        /// </summary>
        public static void KillSelf()
        {
            string strMsg = string.Empty;
            try
            {
                strMsg = string.Format("正在自杀进程......", string.Empty);
                CommonLogger.Logger.DEBUG("CommonAutoUpdate",
                                          "KillSelf".PadRight(40),
                                          strMsg, string.Empty);
                // Killing the current process stops all of its threads at once; the catch only
                // logs when Kill itself throws.
                Process.GetCurrentProcess().Kill();
                strMsg = string.Format("自杀进程完成.", string.Empty);
                CommonLogger.Logger.DEBUG("CommonAutoUpdate",
                                          "KillSelf".PadRight(40),
                                          strMsg, string.Empty);
            }
            catch (Exception ex)
            {
                strMsg = string.Format("自杀进程期间出现异常:异常信息{0}", ex.Message);
                CommonLogger.Logger.ERROR("CommonAutoUpdate",
                                          "KillSelf".PadRight(40),
                                          strMsg, string.Empty);
            }
        }
    }
    public sealed class BackupHelper
    {
        /// <summary>
        /// 目标目录可以存在
        /// </summary>
        /// <param name="sourceDir"></param>
        /// <param name="targetDir"></param>
        public static bool CopyDirectory(string sourceDir, string targetDir)
        {
            // The two-argument form always takes the copy path, which leaves the source in place
            // and keeps any target files the source lacks.
            return CopyDirectory(sourceDir, targetDir, false);
        }

        /// <summary>
        /// 目标目录可以存在
        /// </summary>
        /// <param name="sourceDir"></param>
        /// <param name="targetDir"></param>
        public static bool CopyDirectory(string sourceDir, string targetDir, bool isDeleteTarget)
        {
            // Every path either sets flag to true or throws, so callers see failure only as an
            // exception, never as a false return.
            bool flag = false;
            if (!isDeleteTarget)
            {
                DirectoryInfo Dir = new DirectoryInfo(sourceDir);
                DirectoryInfo DirNew = new DirectoryInfo(targetDir);


                // Both paths get a trailing separator before the prefix test so that, e.g., target
                // C:\Data2 is not taken as inside source C:\Data, while C:\Data itself or
                // C:\Data\Sub is rejected. This runs before the source existence check.
                if ((DirNew.FullName + @"\").StartsWith(Dir.FullName + @"\", StringComparison.CurrentCultureIgnoreCase))
                {
                    throw new Exception("父目录不能拷贝到子目录!");
                }
                if (!Dir.Exists)
                {
                    throw new Exception("指定的源目录不存在!");
                }
                if (!DirNew.Exists)
                {
                    DirNew.Create();
                }
                FileInfo[] files = Dir.GetFiles();

                for (int i = 0; i < files.Length; i++)
                {
                    // Thumbs.db is skipped in any letter case; every other file overwrites a
                    // same-named file in the target.
                    if (files[i].Name.ToUpper() != "Thumbs.db".ToUpper())
                    {
                        File.Copy(files[i].FullName, DirNew.FullName + Path.DirectorySeparatorChar + files[i].Name, true);
                        // DoEvents also lets other queued UI events, including ones that call back
                        // into this code, run in the middle of the copy.
                        Application.DoEvents();//执行当前消息队列中的所有Windows消息
                        Thread.Sleep(0);//让出给其他线程执行完了之后再回来,如果Thread.Sleep(100);每次都让这个优先级比较低的线程等待100毫秒，导致界面卡死
                    }
                }
                DirectoryInfo[] Dirs = Dir.GetDirectories();
                for (int i = 0; i < Dirs.Length; i++)
                {
                    // Each subdirectory recurses through the two-argument overload, so nested
                    // levels re-run both checks and always copy rather than move.
                    CopyDirectory(Dirs[i].FullName, DirNew.FullName + Path.DirectorySeparatorChar + Dirs[i].Name);
                    Application.DoEvents();//执行当前消息队列中的所有Windows消息
                    Thread.Sleep(0);//让出给其他线程执行完了之后再回来,如果Thread.Sleep(100);每次都让这个优先级比较低的线程等待100毫秒，导致界面卡死
                }
                flag = true;
            }
            else
            {
                // Directory.Move fails if the target exists, so the old target is first renamed aside
                // and deleted only after the move succeeds; if the move fails it is put back. The
                // source no longer exists after a successful move.
                string oldTarget = null;
                if (Directory.Exists(targetDir))
                {
                    // The aside name is the full target path without trailing separators plus a
                    // dot and 32 hex digits, e.g. D:\App becomes D:\App.<guid>, a sibling of the
                    // target.
                    oldTarget = Path.GetFullPath(targetDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + "." + Guid.NewGuid().ToString("N");
                    Directory.Move(targetDir, oldTarget);
                }
                try
                {
                    Directory.Move(sourceDir, targetDir);
                }
                catch
                {
                    if (oldTarget != null)
                    {
                        // If this restore throws, that exception replaces the original move
                        // failure, and the old contents stay under the aside name.
                        Directory.Move(oldTarget, targetDir);
                    }
                    throw;
                }
                if (oldTarget != null)
                {
                    // A failure in this delete escapes after the new tree is already in place and
                    // leaves the aside folder behind.
                    Directory.Delete(oldTarget, true);
                }
                flag = true;
            }
            return flag;
        }
    }
}
