/*
 * Prints the version and, only when exactly one argument is given, whether that file is in use and
 * its save name.
 */
using System;

namespace MergeExcelApp
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("MergeExcelApp " + AppUtil.VERSION);
            if (!FileUtil.IsOneExcelFile(args.Length))
            {
                return;
            }
            Console.WriteLine("in use: " + FileUtil.IsFileInUse(args[0]));
            Console.WriteLine("save as: " + FileUtil.ToSaveFileName(args[0], "merged "));
        }
    }
}
