/*
 * Static file helpers: a check whether another handle holds a file open, a builder for a
 * timestamped output path beside a source file, and a guard that accepts exactly one loaded file
 * and otherwise shows a message box.
 */
using System;

using System.IO;
using System.Windows.Forms;

namespace MergeExcelApp
{
    class FileUtil
    {
        public static bool IsFileInUse(string file)
        {
            ///
            /// 在对文件进行读写操作前，先判断目标文件是否被其他人使用。
            /// 如果被使用，则返回true，否则返回false.
            ///
            ///
            ///文件完整路径名
            ///

            bool isUsing = true;
            FileStream fileStream = null;
            try
            {
                // FileShare.None makes the open fail while any other handle is open; every
                // exception, including a missing file or denied access, leaves isUsing true.
                fileStream = new FileStream(file,
                                     FileMode.Open,
                                     FileAccess.Read,
                                     FileShare.None);
                isUsing = false;
            }
            catch
            {
            }
            finally
            {
                // Closing here keeps the check itself from leaving the file locked.
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }
            return isUsing;
        }

        public static string ToSaveFileName(string srcFileFulPathName, string middleName)
        {
            string ext = Path.GetExtension(srcFileFulPathName);

            // The path must contain a backslash; the directory is everything before the last one.
            int dosSpliterPos = srcFileFulPathName.LastIndexOf('\\');
            string dir = srcFileFulPathName.Substring(0, dosSpliterPos);
            DateTime d = DateTime.Now;
            // Dots replace colons so the name is valid on Windows; month and day are unpadded,
            // hours 24-hour. For example, C:\data\a.xlsx with middleName "m" gives C:\data\m, then
            // the timestamp, then .xlsx.
            string dstr = String.Format("{0:yyyy.M.d HH.mm.ss}", d);
            string saveFilename = dir + "\\" + middleName + dstr + ext;
            return saveFilename;
        }

        /// <summary>
        /// 操作函数被应用的约束条件：本函数中说明的操作，暂时只支持单个excel文件。
        /// </summary>
        /// <param name="fileCount">本程序被加载的待加工的excel的个数。</param>
        /// <returns>true 表示当前加载的数据文件是适用本函数说明的处理的文件类型, false表示当前加载的数据文件不适用本函数说明的处理的文件类型</returns>
        public static bool IsOneExcelFile(int fileCount)
        {
            // Any count below 1, including a negative one, is treated as nothing loaded.
            if (fileCount < 1)
            {
                MessageBox.Show("先加载文件!");
                return false;
            }
            if (fileCount > 1)
            {
                MessageBox.Show("不支持多个文件合并，你可以先操作“合并多个excel文件的表单到一个新的excel文件中”，再执行本操作。");
                return false;
            }
            return true;
        }

    }
}
