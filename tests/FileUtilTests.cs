/*
 * Tests the file helpers: the in-use check against a temp file held open, the timestamped save
 * name parsed back into a time, and the one-file check, whose message boxes a timer closes and
 * counts.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MergeExcelApp
{
    public class FileUtilTests
    {
        [Fact]
        public void IsFileInUseIsTrueOnlyWhileTheFileIsHeld()
        {
            string file = Path.GetTempFileName();
            Assert.False(FileUtil.IsFileInUse(file));
            // The file must count as in use only while this handle is open.
            using (new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                Assert.True(FileUtil.IsFileInUse(file));
            }
            File.Delete(file);
        }

        [Fact]
        public void ToSaveFileNameKeepsTheFolderAndExtensionAroundTheTime()
        {
            string name = FileUtil.ToSaveFileName(@"C:\data\book.xlsx", "merged");
            Assert.StartsWith(@"C:\data\merged", name);
            Assert.EndsWith(".xlsx", name);
            // The length of the prefix plus ".xlsx" counts the text around the stamp, so the
            // substring keeps only the time between them.
            string time = name.Substring(@"C:\data\merged".Length, name.Length - @"C:\data\merged.xlsx".Length);
            DateTime t = DateTime.ParseExact(time, "yyyy.M.d HH.mm.ss", CultureInfo.InvariantCulture);
            // The sixty-second window allows for delay between building the name and this check.
            Assert.InRange((DateTime.Now - t).TotalSeconds, 0, 60);
        }

        [Theory]
        [InlineData(1, true, 0)]
        [InlineData(0, false, 1)]
        [InlineData(2, false, 1)]
        public void IsOneExcelFileShowsABoxUnlessThereIsOneFile(int fileCount, bool expected, int boxes)
        {
            int shown = 0;
            // A Windows Forms timer ticks on the UI thread, which a modal box keeps pumping, so it
            // can close the box and let the call return.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // Closing removes forms from OpenForms, so the loop runs backwards; each closed
                // form counts as one shown box.
                for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
                {
                    Application.OpenForms[i].Close();
                    shown++;
                }
            };
            timer.Start();
            Assert.Equal(expected, FileUtil.IsOneExcelFile(fileCount));
            timer.Stop();
            Assert.Equal(boxes, shown);
        }
    }
}
